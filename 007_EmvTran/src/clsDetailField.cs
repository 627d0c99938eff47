using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Concurrent;
namespace EmvTran
{
    /// <summary>
    /// This class include all the method that respnosilbe to handle emv type field. -
    /// the emv field have to be a string and Len is quod and LEn is max size .
    /// value is only int number 
    /// </summary>
    [Serializable]
    public class clsDetailField
    {
        /// <summary>
        /// Defaults describe a fixed-length BCD field with no size, so fMaxSize must be set before
        /// the descriptor is used for reading.
        /// </summary>
        private ModelData.FieldType _fType;
        private ModelData.FixSize _fFixSize;
        private Type _fClsType;
        private int _fMaxSize;

        /// <summary>
        /// this class mirror class that describe the Len of every one of the fields .
        /// </summary>
        public clsDetailField()
        {
            _fType = ModelData.FieldType.BCD; // n
            _fFixSize = ModelData.FixSize.FixedLen; // fix
            _fClsType = typeof(int); //Len + value
            _fMaxSize = 0;
        }            
            
        /// <summary>
        /// max Len of field or max value of field
        /// </summary>
        public int fMaxSize
        {
            get { return _fMaxSize; }
            set { _fMaxSize = value; }
        }

        /// <summary>
        /// the type of class that represent the field .
        /// </summary>
        public Type fClsType
        {
            get { return _fClsType; }
            set { _fClsType = value; }
        }

        /// <summary>
        /// optional Len of field - var or fix.
        /// </summary>
        public ModelData.FixSize fFixSize
        {
            get { return _fFixSize; }
            set { _fFixSize = value; }
        }
        /// <summary>
        /// optional value of field - like n , b
        /// </summary>
        public ModelData.FieldType fType
        {
            get { return _fType; }
            set { _fType = value; }
        }
        
    }
}
