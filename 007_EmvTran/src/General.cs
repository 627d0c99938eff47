/*
 * Converts EMV/ISO message fields between reflected field objects and packed byte arrays, and
 * checks their layout and lengths. Composite field classes keep their sub-fields as non-public
 * instance fields of type Field. Each sub-field's fieldIndex orders it in an ArrayList, and ToByte
 * uses that order to concatenate and length-prefix their values. In the other direction, FromByte
 * calls getLenToRead to find how many bytes to take, then readByteFromArray to unpack them into
 * nibbles. Every step reports through the shared _result and _exception fields: 0 means success,
 * -2, -3 and -4 are layout errors, and 100 is a caught exception. Callers need to read those
 * fields after each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Concurrent;
namespace EmvTran
{
	/// <summary>
	/// This class include all the method that respnosilbe to handle emv value.
	/// </summary>
	[Serializable]
	public class General
	{
        /// <summary>
        /// Message of the last caught exception, or the text of a short-read error from
        /// readByteFromArray.
        /// </summary>
        private string _exception;
        /// <summary>
        /// Status of the last operation: 0 ok, -2 duplicate sub-field index, -3 mixed sub-field
        /// types, -4 short buffer, 100 caught exception.
        /// </summary>
        private int _result;
        /// <summary>
        /// Name of the sub-field that caused a -2 or -3 result; AddErrorTagByInt puts it into the
        /// error text.
        /// </summary>
        private string _subFieldName;
        private ModelData.FieldNumber _fieldIndex;
        private ModelData.FixSize _fixSize;
        /// <summary>
        /// Limit that ToByte checks the encoded length against; above 99 it also switches the
        /// length prefix from 2 digits (1 BCD byte) to 4 digits (2 BCD bytes).
        /// </summary>
        private int _maxSize;
        private bool _bAllFieldNotExist;
        /// <summary>
        /// Set to false by isEmpty and cleared when it finds any sub-field whose bIsExist is true.
        /// </summary>
        private bool _bIsExist;
        /// <summary>
        /// Type that getLen uses to choose byte count or character count for composite (non-Field)
        /// classes.
        /// </summary>
        private ModelData.FieldType _clsType;

        public General()
        {
            _exception = "";
            _result = 0;
            _subFieldName = "";
            _fieldIndex = default(ModelData.FieldNumber);
            _fixSize = ModelData.FixSize.FixedLen;
            _maxSize = 0;
            bAllFieldNotExist = false;
            _bIsExist = true;
            _clsType = ModelData.FieldType.BCD;
        }

        /// <summary>
        /// will show the last exception
        /// </summary>
		public string exception
		{
			get{return _exception;}
			set{_exception= value;}
		}
        /// <summary>
        /// will update 0 upon sucess , will update not 0 if not .
        /// </summary>
		public int result
		{
			get{return _result;}
			set{_result=value;}
		}
		
		/// <summary>
		/// holds detail while problem in subtag.
		/// </summary>
		public string subFieldName
		{
			get
			{
				return _subFieldName;
			}
			set
			{
				_subFieldName=value;
			}
		}
		public ModelData.FieldNumber fieldIndex
		{
			get{return _fieldIndex;}
			set{_fieldIndex =value;}
		}
        public ModelData.FixSize fixSize
        {
            get{return _fixSize;}
            set { _fixSize = value; }
        }
		public int maxSize
		{
			get{return _maxSize;}
			set{_maxSize=value;}
		}
        public bool bIsExist		{
			get{return _bIsExist;}
			set{_bIsExist=value;}
		}
		public ModelData.FieldType clsType
		{
			get{return _clsType;}
			set{_clsType=value;}
		}
		public bool bAllFieldNotExist
		{
			get{return _bAllFieldNotExist;}
			set{_bAllFieldNotExist=value;}
		}

		/// <summary>
        /// initialize arraylist .
		/// </summary>
		/// <param name="al"></param>
		/// <param name="size"></param>
		/// <param name="defaultValue"></param>
		public void initArrayList(ref System.Collections.ArrayList al ,int size ,string defaultValue)
		{
			// Clearing first makes the list exactly size entries long, so indexes 0..size-1 can be
			// assigned directly afterwards.
			al.Clear();
			for (int i= 0 ; i <size; i++)
			{
				al.Insert(i,defaultValue);
			}
		}

        /// <summary>
        /// check that all the subfields listed in the arraylist have the same type .
        /// </summary>
        /// <param name="O"></param>
        /// <param name="c"></param>
        /// <param name="al"></param>
        /// <returns>0 if ok , -3 if not all subfields have the same type , 100 on exception .</returns>
        public int IsSameType<T> (T O ,System.Type c,System.Collections.ArrayList al) where T : class
        {
            // Reset so that a clean pass returns 0 even after an earlier failure.
            _result =0;
            try
            {
                ModelData.FieldType? t = null;
                // A plain Field has no sub-fields to compare, so it passes at once.
                if(c.Equals(typeof(Field)))
                {
                    return _result;
                }
                
                
                for (int i = 0; i < al.Count; i++)
                    {
                        // Empty entries are slots that InitArrayField left unused; they hold no
                        // sub-field name.
                        if (!al[i].ToString().Equals(""))
                        {
                            Field f = (Field)c.GetField(al[i].ToString().Trim(),BindingFlags.Instance | BindingFlags.NonPublic).GetValue(O);
                            // The first sub-field sets the reference type.
                            if(t == null)
                            {
                                t = f.type;
                            }

                            // Example: sub-fields typed BCD, BCD, ASCII stop at the third one,
                            // which gives -3 with its name in _subFieldName.
                            if(!t.Equals(f.type))// there is a bug
                            {
                                _result= -3;
                                _subFieldName =al[i].ToString().Trim();// bugfield name
                                break;
                            }
                        }
                    }
            }
            catch (Exception e)
            {
                _exception = e.Message;
                _result = 100;
            }
            return _result;
        }
        /// <summary>
        /// this method will return dictinaory with all the subfield for LL_VAr that have to be encode in isomessage(all other call - 1 )
        /// </summary>
        /// <param name="O"></param>
        /// <param name="tField"></param>
        /// <returns></returns>
        public ConcurrentDictionary<ModelData.FieldNumber, int> getSubFieldDictionary<T>(T O, Type tField) where T : class
        {
            // Keyed by each sub-field's fieldIndex with its maxSize as value; TryAdd keeps the
            // first entry when two sub-fields share an index.
            ConcurrentDictionary<ModelData.FieldNumber, int> d = new ConcurrentDictionary<ModelData.FieldNumber, int>();
            try
            {

                FieldInfo[] fieldInfos = tField.GetFields(BindingFlags.Instance | BindingFlags.NonPublic );// Get the non-public fields


                Field f;

                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    // Every non-public instance field of tField is cast to Field, so any field of
                    // another type throws and ends in the catch with result 100.
                    f = (Field)tField.GetField(fieldInfo.Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(O);
                    d.TryAdd(f.fieldIndex, f.maxSize);
                }
            }
            catch (Exception e)
            {
                _exception = e.Message;
                _result = 100;
            }
            return d;
        }

        /// <summary>
        /// for every field class in the ERO object initialize field index in arraylist .
        /// </summary>
        /// <param name="al"></param>
        /// <param name="O">
        /// the object of custom field
        /// </param>
        /// <param name="c"> 
        /// type of object </param>
        /// <param name="fieldInfo"></param>
        /// <returns></returns>
        public int InitArrayField<T>(T O, System.Type c, FieldInfo fieldInfo, ref System.Collections.ArrayList al) where T : class
        {
            // Fills al so that slot fieldIndex-1 holds the member name of the sub-field with that
            // index; ToByte and IsSameType walk it in that order.
            _result = 0;
            try
            {
                FieldInfo[] fieldInfos = c.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);// Get the non-public fields

                // The list gets one slot per non-public field, with "" marking a free slot, so a
                // fieldIndex above that count throws and ends as result 100.
                initArrayList(ref al, fieldInfos.Length, "");
                Field f;
                foreach (FieldInfo fi in fieldInfos)
                {
                    if (fi.FieldType.Equals(typeof(Field)))
                    {
                        f = (Field)c.GetField(fi.Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(O);
                        // fieldIndex is 1-based. A slot that is already filled means two
                        // sub-fields claim the same position, which is reported as -2 with the
                        // second name.
                        if (al[(int)f.fieldIndex - 1].ToString().Equals(""))
                        {                            
                            al[(int)f.fieldIndex - 1] = fi.Name;
                        }
                        else
                        {
                            _result = -2; // this error in index of field in EMV
                            this.subFieldName = fi.Name;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _exception = e.Message;
                _result = 100;
            }
            return _result;
        }
        /// <summary>
        /// method that give the program how to know the size of the field in the response or request bytearray.
        /// </summary>
        /// <param name="bResponse">
        /// Request or response byte array .
        /// </param>
        /// <param name="bFixSize">
        /// if the field not X fix size ,this is gender :
        /// Fix size
        /// variable sise .
        /// </param>
        /// <param name="t">
        /// the optianal value of field :
        /// BCD,NUMERIC,ASCII ,BIN 
        /// </param>
        /// <param name="maxSize">
        /// the max size of field.
        /// </param>
        /// <param name="kind">
        /// X fied type LL_VAR or normal field(1) .
        /// </param>
        /// <returns></returns>
        public int getLenToRead(byte[] bResponse, ModelData.FixSize bFixSize, ModelData.FieldType t, int maxSize, ModelData.FieldKind kind, ref int size, ref bool bIsCompress, ref int iPos)
        {
            // Returns the logical length (digits or bytes) and sets size to the number of raw
            // bytes to read. iPos moves only past a length prefix.
            int Length = 0;
            try
            {
                //get the fieled chars amount->
                int iCount = 0;
                if (bFixSize.Equals(ModelData.FixSize.FixedLen))
                {
                    // Fixed BCD packs two digits per byte, so size is the ceiling of maxSize/2:
                    // maxSize 5 gives 3 bytes, maxSize 6 gives 3 bytes.
                    if (t.Equals(ModelData.FieldType.BCD))
                    {
                        if ((maxSize % 2) == 0)
                        {
                            size = maxSize / 2;   // don't need to know Lenght
                        }
                        else
                        {
                            size = (maxSize + 1) / 2;
                        }
                        bIsCompress = true;
                        
                    }
                    else
                    {
                        size = maxSize;
                    }
                    Length = maxSize;
                }
                else // variable size
                {
                    // The variable-length prefix is one BCD byte read as two decimal digits: 0x37
                    // gives 3*10+7 = 37.
                    iCount = (((int)(bResponse[iPos] / 16)) * 10) + ((int)(bResponse[iPos] % 16));
                    iPos++;
                    // Fields allowed over 99 have a second prefix byte: 0x01 0x23 gives 1*100+23 =
                    // 123.
                    if (maxSize > 99)
                    {
                        iCount = iCount * 100;
                        iCount = iCount + ((((int)(bResponse[iPos] / 16)) * 10) + ((int)(bResponse[iPos] % 16)));
                        iPos++;
                    }
                    // Packed data needs half as many bytes, rounded up: a count of 37 gives size
                    // 19.
                    if (t.Equals(ModelData.FieldType.BCD) || kind.Equals(ModelData.FieldKind.LL_VAR))
                    {
                        if ((iCount % 2) == 1)
                        {
                            size = (iCount + 1) / 2;
                        }
                        else
                        {
                            size = (iCount / 2);
                        }
                    }
                    else
                    {
                        size = (iCount );
                    }

                    if (t.Equals(ModelData.FieldType.BCD) || kind.Equals(ModelData.FieldKind.LL_VAR) || kind.Equals(ModelData.FieldKind.S_VAR))
                    {
                        bIsCompress = true;
                    }
                    if (kind.Equals(ModelData.FieldKind.S_VAR))
                    {
                        // For these S_VAR types the returned length is doubled while size keeps
                        // the byte count from the prefix.
                        if (t.Equals(ModelData.FieldType.NUMERIC) || t.Equals(ModelData.FieldType.Track2) || t.Equals(ModelData.FieldType.ASCII))
                        {
                            iCount *= 2;//CLEARING ISSUES
                        }
                    }

                    Length = iCount;
                }
            }
            catch (Exception x)
            {
                // On failure the length gathered so far is returned, so callers must check
                // _result.
                _exception = x.Message;
                _result = 100;
            }
            return Length;
        }


        /// <summary>
        /// copy size byte from bResponse to new byte[Length]  where start in iPos and update iPos 
        /// </summary>
        /// <param name="bResponse">block of bytrs</param>
        /// <param name="bIsCompress"> if there is 1 char in byte need to compress</param>
        /// <param name="size">size of field in iso message(without lenght if present)</param>
        /// <param name="arrLen">length of field </param>
        /// <param name="kind">typr of field</param>
        /// <param name="iPos">current position </param>
        /// <returns></returns>
        public byte[] readByteFromArray(byte[] bResponse, bool bIsCompress, int size, int arrLen, ModelData.FieldKind kind,ref int iPos)
        {
            // Fills an array of arrLen entries. When compressed, each entry is one nibble (0-15),
            // not a character.
            byte[] retval = null;

            try
            {
                retval = new byte[arrLen];
                int x = 0;
                // A buffer too short for size bytes gives -4 and null, and iPos is left unchanged.
                if (bResponse.Length < iPos + size)
                {
                    _exception = "error in position " + iPos + " the program have to read more " + size + " bytes (total byte array is " + bResponse.Length + ")";
                    _result = -4;
                    return null;
                }
                if (bIsCompress)
                {
                    for (int i = 0; i < size; i++)
                    {

                        // With an even arrLen, or from the second byte on, the high nibble is
                        // taken. With an odd arrLen in a normal field, the first high nibble is a
                        // left pad and is dropped: 0x01 0x23 with arrLen 3 gives 1,2,3.
                        if ((((arrLen % 2) == 0) && (i == 0))
                            ||
                            (
                            (i > 0)
                            ||
                            (((arrLen % 2) != 0) && i == 0 && ((kind.Equals(ModelData.FieldKind.LL_VAR) || kind.Equals(ModelData.FieldKind.S_VAR))))
                            )
                            )
                        {
                            retval[x++] = (byte)(bResponse[iPos] / 16); // first four bit
                        }

                        // With an odd arrLen in LL_VAR or S_VAR, the pad is the last low nibble
                        // instead: 0x12 0x3F with arrLen 3 gives 1,2,3. iPos still moves past that
                        // last byte.
                        if (i == size - 1 && (kind.Equals(ModelData.FieldKind.LL_VAR) || kind.Equals(ModelData.FieldKind.S_VAR)) && (arrLen % 2) != 0)
                        {
                            iPos++;
                            break;
                        }

                        retval[x++] = (byte)(bResponse[iPos++] % 16);//second four bit
                    }
                }
                else
                {
                    for (int i = 0; i < size; i++)
                    {
                        // Uncompressed data is copied byte for byte into the arrLen-sized array.
                        retval[x++] = bResponse[iPos++];
                    }
                }
            }
            catch (Exception x)
            {
                _exception = x.Message;
                _result = 100;
                retval = null;
            }
            return retval;

        }
        /// <summary>
        /// convert byte array to request object
        /// </summary>
        /// <param name="O"></param>
        /// <param name="fieldInfo"></param>
        /// <param name="RequestObj"></param>
        /// <param name="objDetailField"></param>
        /// <param name="bResponse"></param>
        /// <param name="iPos"></param>
        /// <returns></returns>
        public byte[] FromByte<T>(T O, FieldInfo fieldInfo, clsISO RequestObj, clsDetailField objDetailField, byte[] bResponse, ref int iPos) where T : class
        {
            byte[] retval = new byte[0];
            Field f = new Field();
            int iMaxSiz = 0;
            int iPosInField = 0;
            bool bIsCompress = false;
            try
            {
                // A single Field is decoded with its own type, size and kind, taken from the
                // request object.
                if (fieldInfo.FieldType.Equals(typeof(Field)))
                {
                    f = (Field)fieldInfo.GetValue(RequestObj);
                    iPosInField = getLenToRead(bResponse, objDetailField.fFixSize, f.type, f.maxSize, f.kind, ref iMaxSiz, ref bIsCompress, ref iPos);
                    retval = readByteFromArray(bResponse, bIsCompress, iMaxSiz, iPosInField, f.kind,ref iPos);
                }
                else//LL_var so we have to read first Lentgth from bresponse
                {
                    // For composite classes the outer length comes from the detail description; it
                    // is read as a normal field.
                    iPosInField = getLenToRead(bResponse, objDetailField.fFixSize, objDetailField.fType, objDetailField.fMaxSize, ModelData.FieldKind.NormalT_D_M, ref iMaxSiz, ref bIsCompress, ref iPos);
                    if (objDetailField.fFixSize.Equals(ModelData.FixSize.FixedLen))
                    {
                        retval = readByteFromArray(bResponse, bIsCompress, iMaxSiz, iPosInField, ModelData.FieldKind.NormalT_D_M, ref iPos);
                    }
                    else // LL_VAR 
                    {
                        // Sub-fields of O are indexed by tagName so that tags read from the buffer
                        // can be matched to them.
                        ConcurrentDictionary<string, Field> dField = new ConcurrentDictionary<string,Field>();

                        FieldInfo[] fieldInfos = fieldInfo.FieldType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic );// Get the non-public fields
                        
                        for (int i = 0; i < fieldInfos.Length; i++)
                        {
                            f = (Field)fieldInfo.FieldType.GetField(fieldInfos[i].Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(O);
                            dField.TryAdd(f.tagName,f);
                        }

                        string key;
                        int iSubFieldSize;
                        //4 byte for tag
                        byte[] bField =null;
                        byte[] bSubField=null;

                        IEnumerable<byte> bytesCollect;
                        // Sub-tags are parsed until the position reaches the end given by the
                        // outer length.
                        int iPosEndSubTag = iPos + iPosInField;
                        while (iPos < iPosEndSubTag)
                        {
                            //4 byte for tag
                            bField = readByteFromArray(bResponse, true, 2, 4, ModelData.FieldKind.NormalT_D_M, ref iPos);// iPos is advanced by this method
                            if (bField== null)
                            {
                                return null;
                            }

                            // Adding 55 maps a nibble of 10..15 to 'A'..'F', and the second nibble
                            // is appended as decimal text: header bytes 0xC3 0x12 give key "C3"
                            // and length 12.
                            key = Convert.ToChar(bField[0] + 55).ToString() + bField[1].ToString();// now convert to hex
                            iSubFieldSize = (Convert.ToInt32(bField[2]) * 10) + Convert.ToInt32(bField[3]);
                            if (!dField.TryGetValue(key, out f))// if emv table not contain this tag , just skip it
                            {
                                // Data of a tag that is not in the table is skipped by its
                                // declared length.
                                iPos += iSubFieldSize;
                                continue;
                            }
                            // Only BCD sub-fields are unpacked into nibbles; other types are
                            // copied as raw bytes.
                            if (f.type.Equals(ModelData.FieldType.BCD))
                            {
                                bIsCompress = true;
                            }
                            else
                            {
                                bIsCompress = false;
                            }
                            bSubField = readByteFromArray(bResponse, bIsCompress, iSubFieldSize, f.maxSize, ModelData.FieldKind.NormalT_D_M, ref iPos);
                            // The length digits in the header are replaced by the sub-field's
                            // maxSize, which is also the length of the data array just read.
                            bField[2] = Convert.ToByte(f.maxSize / 10);
                            bField[3] = Convert.ToByte(f.maxSize % 10);
                            bytesCollect = bField.Concat(bSubField);
                            bField = bytesCollect.ToArray().Cast<byte>().ToArray();
                            bytesCollect = retval.Concat(bField);
                            // Each rebuilt header plus its data is appended, so the result is a
                            // sequence of tag, length and value blocks in buffer order.
                            retval = bytesCollect.ToArray().Cast<byte>().ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _exception = ex.Message;
                _result = 100;
            }
            
            return retval;
        }

        /// <summary>
        /// build the error text for an error number .
        /// </summary>
        /// <param name="iError">error number</param>
        /// <param name="sParameteValue1"></param>
        /// <param name="sParameteValue2"></param>
        /// <returns></returns>
        public static string AddErrorTagByInt(int iError, string sParameteValue1, string sParameteValue2)
        {
            string sEnglish = "";
            string sHebrew = "";
            // bHebrew stays false here, so the English text is returned; codes other than -2, -3
            // and -4 give an empty string.
            bool bHebrew = false;

            switch (iError)
            {
                case -2:
                    sEnglish = "In Field " + sParameteValue1 + " there is SubField " + sParameteValue2 + " that have duplicate index.";
                    sHebrew = " יש אינדקס כפול " + sParameteValue2 + " בתת-שדה " + sParameteValue1 + " בשדה ";
                    break;
                case -3:
                    sEnglish = "In field " + sParameteValue1 + " not all subFied have the same type";
                    sHebrew = " סוג תתי השדות לא זהה " + sParameteValue1 + " בשדה ";
                    break;
                case -4:
                    sEnglish = "Len of field " + sParameteValue1 + " not proper ,it should be " + sParameteValue2;
                    sHebrew = sParameteValue2 + " לא תקין, צ''ל " + sParameteValue1 + " אורך שדה ";
                    break;
            }

            if (bHebrew)
            {
                return sHebrew;
            }
            return sEnglish;
        }
        
        /// <summary>
        /// return byte[] for in request by V or clls
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="O"></param>
        /// <param name="c"></param>
        /// <param name="fieldInfo"></param>
        /// <param name="RequestObj"></param>
        /// <param name="bFixSize"></param>
        /// <param name="tGenaralFieldType"></param>
        /// <param name="sStrValue"></param>
        /// <returns></returns>
        public byte[] ToByte<T>(T O, Type c, FieldInfo fieldInfo, clsISO RequestObj, ModelData.FixSize bFixSize, ModelData.FieldType tGenaralFieldType, ref string sStrValue) where T : class
		{
			// Encodes the field as bytes and puts its text form in sStrValue. On any check failure
			// it returns null and sStrValue holds the error text.
			bool bIsCõmpress = false;
			ArrayList al = new ArrayList();
			Field f = new Field();
			byte[] bField = null;
			byte[] bResult = new byte[0];
			string sResult ="";
			sStrValue ="";

			IEnumerable<byte> bytesCollect;


			try
			{
                // Sub-field order and index uniqueness are checked first, because all later steps
                // walk al.
                if (!InitArrayField<T>(O, c, fieldInfo, ref al).Equals(0))
				{
					sStrValue = AddErrorTagByInt(_result,O.GetType().Name.Trim(),_subFieldName);
					return null;
				}

                // A fixed-size composite field is encoded as one concatenated value, so all of its
                // sub-fields must share one type.
                if (bFixSize.Equals(ModelData.FixSize.FixedLen))
                {// IsSameTypeV is just for V ,need to check all cls type same otehrwise it interptrete sipi
                    if (!IsSameType<T>(O, c, al).Equals(0))
                    {
                        sStrValue = AddErrorTagByInt(_result, O.GetType().Name.Trim(), _subFieldName);
                        return null;
                    }
                }	
				

                if (c.Equals(typeof(Field)))
                {

                    bIsCõmpress = false;
                    
                    f = (Field)fieldInfo.GetValue(RequestObj);

                    // S_VAR single fields get a BCD prefix giving the byte count of their encoded
                    // value, e.g. 5 bytes gives "05" and then 0x05.
                    if (f.kind.Equals(ModelData.FieldKind.S_VAR))
                    {
                        bResult = f.toByte(true, bIsCõmpress, ModelData.FixSize.FixedLen);

                        int iLenOfByte = bResult.Length;
                        string sLenOrder;
                        byte[] bLenOrder;

                        // _maxSize is this object's maxSize, set by the caller. It selects a
                        // 4-digit (2-byte) prefix above 99.
                        if (_maxSize > 99)
                        {
                            sLenOrder = iLenOfByte.ToString().PadLeft(4, '0');
                        }
                        else
                        {
                            sLenOrder = iLenOfByte.ToString().PadLeft(2, '0');
                        }

                        bLenOrder = f.convertToByteArr("", "", sLenOrder, ModelData.FieldType.BCD);
                        bytesCollect = bLenOrder.Concat(bResult);
                        bResult = bytesCollect.ToArray().Cast<byte>().ToArray();
                    }
                    else
                    {
                        bResult = f.toByte(true, bIsCõmpress, bFixSize);
                    }

					sResult = f.value;
				}
				else
				{
					// Sub-fields are encoded packed and in fieldIndex order; missing or blank ones
					// are left out.
					bIsCõmpress = true;
					
					for(int i= 0 ; i< al.Count ; i++)
					{
						if (!al[i].ToString().Equals(""))
						{
							f = (Field)c.GetField(al[i].ToString().Trim(),BindingFlags.Instance | BindingFlags.NonPublic).GetValue(O);
							if (f.bIsExist && !f.value.Trim().Equals(""))
							{
                               
                                if (bFixSize.Equals(ModelData.FixSize.FixedLen))
                                {
                                    // Fixed composites collect text only and convert it once
                                    // below, instead of per sub-field.
                                    sResult += f.value;
                                }
                                else
                                {
                                    bField = f.toByte(true, bIsCõmpress, bFixSize);
                                    bytesCollect = bResult.Concat(bField);
                                    bResult = bytesCollect.ToArray().Cast<byte>().ToArray();
                                    sResult += f.value;
                                }
							}
						}
					}
                    if (bFixSize.Equals(ModelData.FixSize.FixedLen))
                    {
                        // An odd-length string gets a leading "0" so it fills whole bytes: "12345"
                        // is encoded as "012345".
                        if ((sResult.Length % 2) == 1)
                        {
                            // f here is the last sub-field visited in the loop; it is used only
                            // for its conversion helper.
                            bResult = f.convertToByteArr("", "", "0" + sResult, tGenaralFieldType);
                        }
                        else
                        {
                            bResult = f.convertToByteArr("", "", sResult, tGenaralFieldType);
                        }


                    }
                    else
                    {

                        // The prefix counts encoded bytes, not characters: 7 bytes with maxSize 19
                        // gives prefix "07" in one BCD byte.
                        int amountOfCharOrLenOfByte = bResult.Length;
                        string sHighOrder;
                        byte[] bHighOrder;




                        if (_maxSize > 99)
                        {
                            sHighOrder = amountOfCharOrLenOfByte.ToString().PadLeft(4, '0');
                            bHighOrder = new byte[2];
                        }
                        else
                        {
                            sHighOrder = amountOfCharOrLenOfByte.ToString().PadLeft(2, '0');
                            bHighOrder = new byte[1];
                        }



                        bHighOrder = f.convertToByteArr("", "", sHighOrder, ModelData.FieldType.BCD);
                        bytesCollect = bHighOrder.Concat(bResult);
                        bResult = bytesCollect.ToArray().Cast<byte>().ToArray();
                    }
				}

				//checkmax
				int fieldNumber = (int)c.BaseType.GetField("_fieldIndex",BindingFlags.Instance | BindingFlags.NonPublic).GetValue(O);

                if (bFixSize.Equals(ModelData.FixSize.FixedLen))
                {
                    // Fixed fields must match maxSize exactly; variable fields below only must not
                    // exceed it.
                    if (getLen(c, f.type, clsType, bResult, sResult, f.kind) != this.maxSize)
                    {
                        sStrValue = AddErrorTagByInt(-4,
                                                    O.GetType().Name.Trim() + "(Field " + fieldNumber.ToString().Trim() + ") " + sResult.Length
                                                    , this.maxSize.ToString());
                        return null;
                    }
                }
                else
                {
                    {
                        // The length prefix added above (1 or 2 bytes) is skipped before
                        // measuring, for S_VAR fields and for composites.
                        if (getLen(c, f.type, clsType, bResult.Skip((f.kind.Equals(ModelData.FieldKind.S_VAR) || !c.Equals(typeof(Field))) ? (_maxSize > 99 ? 2 : 1) : 0).ToArray(), sResult, f.kind) > this.maxSize)
                        {
                            sStrValue = AddErrorTagByInt(-4,
                                                        O.GetType().Name.Trim() + "(Field " + fieldNumber.ToString().Trim() + ") " + sResult.Length
                                                        , this.maxSize.ToString());
                            return null;
                        }
                        else
                        {
                            if (_maxSize > 99)
                            {
                                // The text form gets a decimal character-count prefix: "12345"
                                // with maxSize 19 becomes "0512345".
                                sResult = sResult.Length.ToString().PadLeft(4, '0') + sResult;
                            }
                            else
                            {
                                sResult = sResult.Length.ToString().PadLeft(2, '0') + sResult;
                            }

                        }
                    }
                }
                // Reached only when every check passed, so sStrValue never holds the value text
                // after a failure.
                sStrValue = sResult; 
			}
			catch(Exception x)
			{
				this._exception= x.Message;
				this._result =  100;
				bResult = null;
			}


			return bResult;
		}
        /// <summary>
        /// get the current Length of field according to type
        /// </summary>
        /// <param name="c"></param>
        /// <param name="tField"></param>
        /// <param name="clsType">class type</param>
        /// <param name="s">field value</param>
        /// <param name="kField">current field kind</param>
        /// <returns></returns>
		public int getLen(System.Type c, ModelData.FieldType tField, ModelData.FieldType clsType, byte[] bCollect, string s, ModelData.FieldKind kField)
		{
			// Binary fields, whether single or composite, and all S_VAR fields are measured in
			// encoded bytes; all others are measured in characters of their text value.
			if (
                (c.Equals(typeof(Field)) && (tField.Equals(ModelData.FieldType.BIN)))
				||
				(!c.Equals(typeof(Field)) && clsType.Equals(ModelData.FieldType.BIN))
				||
				kField.Equals(ModelData.FieldKind.S_VAR))
			{
				return bCollect.Length;
			}
			else
			{
				return s.Length;
			}
	
		}

        /// <summary>
        /// check whether one of the existing subfields is empty .
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="O"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public bool isEmpty<T>(T O, Type c) where T : class
        {
            // Returns true at the first sub-field that exists but is empty. Sub-fields with
            // bIsExist false are ignored.
            bool retVal = false;
            // Assumed true until a sub-field with bIsExist set is seen, so it also stays true when
            // there are no Field members.
            bAllFieldNotExist = true;
            try
            {
                FieldInfo[] fieldInfos = c.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);// Get the non-public fields
                

                Field f;
                foreach (FieldInfo fi in fieldInfos)
                {
                    if ((fi.FieldType.Equals(typeof(Field))))
                    {
                        f = (Field)c.GetField(fi.Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(O); // give me my array now as the right type

                        if (f.bIsExist.Equals(true))
                        {
                            bAllFieldNotExist = false;
                            if (f.isEmpty())
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }

                }

            }
            catch (Exception e)
            {

                _exception = e.Message;
                _result = 100;
                // A failure is reported as empty, so callers treat the field as unusable.
                retVal = true;
            }
            return retVal;
        }
        
    }//end class
}
