/*
 * Converts a string into an object of type T and back, using a type that DataAccess resolves for T
 * and the GenericData helper. Any failure is logged and gives default(T) or null.
 */
using DALFactory;
using IDAL;
using PRUtility;
using System;

namespace FileReadWriterDAL
{
    public class GenericConverterData<T> : IGenericData<T>
    {

        public T GetGenericObject(string DATA)
        {
            // Blank or whitespace input returns default(T) before any type lookup.
            if (string.IsNullOrWhiteSpace(DATA))
                return default(T);

            GenericData GD = new GenericData();

            T R;
            R = default(T);

            Type TE = DataAccess.GetGenericType<T>();
            if (TE == null)
                return default(T);

            try
            {
                R = GD.GET_OBJECT_DATA<T>(TE, DATA.ToCharArray(), false);
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }
            return R;

        }

        public string GetDataFromGenericObject(T val)
        {
            try
            {
                Type val_type=null;
                val_type = DataAccess.GetGenericType<T>();

                GenericData GD = new GenericData();
                if (val_type != null)
                {
                     return GD.GetFromoGenericObject<T>(val, val_type, "N");

                }
                // When no type resolves for T, null is returned without logging.
                return null;
            }
            catch(Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
        }
    }
}
