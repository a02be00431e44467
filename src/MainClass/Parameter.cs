/*
 * Holds a fixed array of 128 ParameterIndex entries, each carrying only a name. The constructor
 * allocates the array but leaves every element null.
 */
using System;

namespace ZenlaZa.MainClass
{
    [Serializable]
    public  class SampleParameter
    {
        public ParameterIndex[] parameterIndex;

        public SampleParameter()
        {
            parameterIndex = new ParameterIndex[128];
        }
      
    }

    [Serializable]
    public class ParameterIndex
    {
        public string paraName;

        public ParameterIndex(int num) { }
        public ParameterIndex()
        { }
    }
}
