/*
 * Edits which input terminal drives each output signal. Each signal has one 16-bit word in Buffer;
 * its low byte picks a terminal and polarity, and its high byte is kept. Words are read into
 * Buffer, decoded by UpdateList_Export into combo indices held in PortSelect, and shown in a
 * two-column grid. A single ComboBox, cm_Temp, is laid over the current column-1 cell, and
 * PortIndex encodes its choice back into the low byte of that row's word. Write sends Buffer to
 * the drive, and closing saves to the parameter file only if the decoded choices differ from the
 * last read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZenlaZa.WinForms
{
    public partial class FrmExtTerminal : Form
    {
        /// <summary>
        /// Runs before Load, so PortSignalSet_Enable is sized here and is ready when Load fills the
        /// combo from it.
        /// </summary>
        public FrmExtTerminal()
        {
            InitializeComponent();
            this.cm_Temp = new ComboBox();
            this.PortSelect = new System.Collections.ArrayList();
            // One "0" entry plus a normal and an inverted entry per terminal. ExportPointNum must
            // be at most 4, since PortSignalSet holds 9 entries.
            PortSignalSet_Enable = new string[FrmMain.common.ExportPointNum * 2 + 1];
            for (int i = 0; i < FrmMain.common.ExportPointNum * 2 + 1; i++)
            {
                // Entries are copied in order, so a combo index equals the PortSignalSet index: 0
                // is "0", odd 2n-1 is terminal n positive and even 2n is terminal n inverted.
                this.PortSignalSet_Enable[i] = this.PortSignalSet[i];
            }
        }


        private void FrmExtTerminal_Load(object sender, EventArgs e)
        {
            FrmMain.common.ReadExportInfo(ref Buffer);
            this.UpdateList_Export(ref Buffer, out PortSelect);
            // The handler writes into Buffer, so it is attached only after Buffer has been read
            // just above.
            this.cm_Temp.SelectedIndexChanged += new System.EventHandler(this.cm_Temp_SelectedIndexChanged);
            this.DataGridViewSet();
            this.Cmb_tempCollection();
            //初始化列表显示
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // SignalName_Total has 11 names, so ExportSignalNum must not exceed 11.
                dataGridView1.Rows[i].Cells[0].Value = SignalName_Total[i];
                // cm_Temp.Items must already be filled by Cmb_tempCollection, and each decoded
                // index must be below its count of 2*ExportPointNum+1, for example 9 when
                // ExportPointNum is 4.
                dataGridView1.Rows[i].Cells[1].Value = cm_Temp.Items[(int)PortSelect[i]].ToString();
            }
        }
        /// <summary>
        /// 下拉菜单选择点值改变后的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cm_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the chosen text in the cell, then puts the encoded choice in the low byte of
            // the current row's word and keeps the high byte. Example: index 4 (terminal 2
            // inverted) encodes to 0x12, so the word 0x0103 becomes 0x0112.
            dataGridView1.CurrentCell.Value = ((ComboBox)sender).Text;
            int index = ((ComboBox)sender).SelectedIndex;
            int temp = dataGridView1.CurrentRow.Index;
            index = PortIndex(index);
            Buffer[temp] = (ushort)((Buffer[temp] & 0xFF00) | index);
        }
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Any exception, for example when CurrentCell or its Value is null, is swallowed and
            // the overlay is left as it was.
            try
            {
                if (this.dataGridView1.CurrentCell.ColumnIndex == 1)
                {
                    // These are grid client coordinates, which fit cm_Temp directly because
                    // DataGridViewSet made it a child of the grid.
                    Rectangle rect = this.dataGridView1.GetCellDisplayRectangle(this.dataGridView1.CurrentCell.ColumnIndex, this.dataGridView1.CurrentCell.RowIndex, false);
                    string tempvalue = this.dataGridView1.CurrentCell.Value.ToString();
                    // Setting Text on a DropDownList selects the matching item and can raise
                    // SelectedIndexChanged, which encodes the same choice again into this row.
                    cm_Temp.Text = tempvalue;
                    cm_Temp.Left = rect.Left;
                    cm_Temp.Top = rect.Top;
                    cm_Temp.Width = rect.Width;
                    cm_Temp.Height = rect.Height;
                    cm_Temp.Visible = true;
                }
                else
                {
                    this.cm_Temp.Visible = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The overlay is placed once per cell change, so it is hidden whenever its cell could move
        /// under it or be left: on scroll, column resize and cell leave.
        /// </summary>
        private void dataGridView1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.cm_Temp.Visible = false;
        }
        private void dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.cm_Temp.Visible = false;
        }
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.cm_Temp.Visible = false;
        }

     



        /// <summary>
        /// 写参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btWrite_Click(object sender, EventArgs e)
        {
            int status=0;
            // Only the first ExportSignalNum words are sent, one per grid row.
            short[] buffer = new short[FrmMain.common.ExportSignalNum];
            for (int i = 0; i < FrmMain.common.ExportSignalNum; i++)
            {
                buffer[i] = (short)Buffer[i];
            }
            // Each word is sent as short with its bits unchanged, starting at ExportAddress. A
            // nonzero status means the write failed.
            status = FrmMain.common.WriteMultipleDataToServo(ExportAddress, FrmMain.common.ExportSignalNum, buffer);
            // Buffer is not read again on failure, so the grid keeps showing the edited choices.
            if (status != 0)
            {
                MessageBox.Show(ZenlaZa.MainClass.Language.lang_FrmExtTerminal.WriteParaFalse, ZenlaZa.MainClass.Language.lang_FrmExtTerminal.OutPutTerminal, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 读参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRead_Click(object sender, EventArgs e)
        {
            ReadData();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btInital_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show(ZenlaZa.MainClass.Language.lang_FrmExtTerminal.InitiParaIsSure, ZenlaZa.MainClass.Language.lang_FrmExtTerminal.OutPutTerminal, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (r == DialogResult.OK)
            {
                // The words are read again after the restore, so Buffer, PortSelect and the grid
                // show what the drive now holds.
                FrmMain.common.RestoreDefaultValue();
                ReadData();
            }
        }



        /// <summary>
        /// timer1 is enabled from the start, and each tick enables the three drive buttons only
        /// while FrmMain.IsOnline is true.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            
            if (FrmMain.IsOnline)
            {
                btInital.Enabled = true;
                btWrite.Enabled = true;
                btRead.Enabled = true;
        
            }
            else
            {
                btInital.Enabled = false;
                btWrite.Enabled = false;
                btRead.Enabled = false;
            }
        }

        private void FrmExtTerminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Collections.ArrayList PortSelectTemp;
            // Compares the current buffer with the assignments from the last read. The first
            // difference flags the change and saves. If no row differs, the flag is left as it is.
            UpdateList_Export(ref Buffer, out PortSelectTemp);
            // PortSelect and PortSelectTemp both come from UpdateList_Export on the same Buffer,
            // so both hold Buffer.Length entries.
            for (int i = 0; i < PortSelectTemp.Count; i++)
            {
                if ((int)PortSelect[i] != (int)PortSelectTemp[i])
                {
                    FrmMain.IsParaIsModify = true;
                    SaveFile_Export();
                    break;
                }
            }
        }


        /// <summary>
        /// Inverse of UpdateList_Export, from combo index to low-byte code. Index 0 stays 0. An odd
        /// index 2n-1 gives n, so 3 gives 1 + 1 = 2 (terminal 2 positive). An even index 2n gives n
        /// with bit 0x10 set, so 4 gives 2 | 0x10 = 0x12 (terminal 2 inverted).
        /// </summary>
        private int PortIndex(int index)
        {

            if (index == 0)
            {
                index = index / 2;
            }
            else if ((index % 2) == 1)
            {
                index = 1 + index / 2;
            }
            else
            {
                index = (index / 2) | 0x10;
            }
            return index;
        }
        /// <summary>
        /// Adds one index per word of Buffer and ignores the high byte. A low byte of 0 gives 0. A
        /// low byte of 1 to 15 gives 2*(low nibble)-1, so 0x02 gives 3. A low byte of 16 or more
        /// gives 2*(low nibble), so 0x12 gives 4.
        /// </summary>
        private void UpdateList_Export(ref ushort[] Buffer, out System.Collections.ArrayList SelectIndex)
        {
            SelectIndex = new System.Collections.ArrayList();
            int temp;
            int lowtemp;
            int index;
            for (index = 0; index < Buffer.Length; index++)
            {
                lowtemp = Buffer[index] & 0xff;
                if (lowtemp == 0)
                {
                    temp = 0;

                }
                else if (lowtemp < 16)
                {
                    temp = (2 * (Buffer[index] & 0x0f) - 1);

                }
                else
                {
                    temp = (2 * (Buffer[index] & 0x0f));

                }
                SelectIndex.Add(temp);
            }
        }

        /// <summary>
        /// Decodes Buffer into PortSelect again, so a later close compares against what was saved.
        /// Each low byte is then encoded again through PortIndex with its high byte kept, and the
        /// word is stored in entry 28+i of parameter section 5.
        /// </summary>
        private void SaveFile_Export()
        {
            try
            {
                this.UpdateList_Export(ref Buffer, out PortSelect);
                for (int i = 0; i < FrmMain.common.ExportSignalNum; i++)
                {
                    int index = PortIndex((int)PortSelect[i]);
                    Buffer[i] = (ushort)((Buffer[i] & 0xFF00) | index);
                    //保存到文件
                    FrmMain.common.FileParameter.paraSectionList[5].paraArr[28 + i].valueSet = Buffer[i];
                }

            }
            catch (System.StackOverflowException s)
            {
                MessageBox.Show(s.Message);
            }
        }

        private void DataGridViewSet()
        {
            // One row per output signal, and this count bounds the row loops in Load and ReadData.
            dataGridView1.RowCount = FrmMain.common.ExportSignalNum;
            dataGridView1.Columns[0].Width = 160;
            dataGridView1.Columns[1].Width = 190;
            dataGridView1.Columns[1].ReadOnly = true;
            dataGridView1.Columns[0].ReadOnly = true;
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Controls.Add(this.cm_Temp);
            // DropDownList limits the user to listed entries, so a chosen index maps to an item of
            // PortSignalSet_Enable.
            cm_Temp.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        private void Cmb_tempCollection()
        {
            // Items keep the order of PortSignalSet_Enable, which is what lets a decoded index
            // select the right text.
            for (int i = 0; i < this.PortSignalSet_Enable.Length; i++)
            {
                cm_Temp.Items.Add(this.PortSignalSet_Enable[i]);
            }
        }
        /// <summary>
        /// Does the same refresh as Load but does not attach the handler or build rows and items,
        /// so it relies on Load having run. It replaces PortSelect, so a later close compares
        /// against this read.
        /// </summary>
        private void ReadData()
        {
            FrmMain.common.ReadExportInfo(ref Buffer);
            this.UpdateList_Export(ref Buffer, out PortSelect);

            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                dataGridView1.Rows[i].Cells[0].Value = SignalName_Total[i];
                dataGridView1.Rows[i].Cells[1].Value = cm_Temp.Items[(int)PortSelect[i]].ToString();
            }
        }
    }
}
