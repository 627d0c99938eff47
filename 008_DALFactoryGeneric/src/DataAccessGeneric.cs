/*
 * Builds data-access objects for model types, with a static factory that returns a generic
 * converter for any T. Assembly and location names come from application settings and fall back to
 * fixed defaults when missing or blank.
 */
using System;
using System.Configuration;
using IDAL;
using FileReadWriterDAL;

namespace DALFactoryGeneric
{
    public sealed class DataAccessGeneric
    {
        public DataAccessGeneric() { }

        //To can substitute different redaders (i.e. XmlReaderWriter, DbReaderWriter, OtherReaderWriter)
        //depends on different location (i.e. Database, File, OtherSource)
        private static string path = (ConfigurationManager.AppSettings["AppDAL"] == null || string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["AppDAL"]) == true) ? "Model" : ConfigurationManager.AppSettings["AppDAL"];
        private static string pathData = (ConfigurationManager.AppSettings["AppDALData"] == null || string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["AppDALData"]) == true) ? "ModelInsideData" : ConfigurationManager.AppSettings["AppDALData"];
        /// <summary>
        /// The settings are read once, when the class is first used.
        /// </summary>
        private static string pathDAL = (ConfigurationManager.AppSettings["AssDAL"] == null || string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["AssDAL"]) == true) ? "FileReadWriterDAL" : ConfigurationManager.AppSettings["AssDAL"];

        public static IGenericData<T> CreateGenericData<T>()
        {
            // T needs a public parameterless constructor, or Activator throws.
            object obTypeModel = Activator.CreateInstance<T>();
            if (obTypeModel == null) return null;
            string name = obTypeModel.GetType().Name.ToString();
            if (string.IsNullOrWhiteSpace(name)) { return null; }
            // The name is cut at its first "Info", so UserInfo becomes User.
            int index = name.IndexOf("Info");
            if (index > -1) { name = name.Substring(0, index); }

            // With the defaults, UserInfo gives FileReadWriterDAL.GenericConverterData<User>.
            string fullName = pathDAL + ".GenericConverterData<" + name + ">";
            return new GenericConverterData<T>() as IGenericData<T>;
        }
    }
}
