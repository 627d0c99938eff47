using Model;

namespace EmvInterface
{
    /// <summary>
    /// Functions over a request's objects and folders.
    /// </summary>
    public class clsGlobalF
    {
        private clsGlobal global;
        private clsPath path;

        public clsGlobalF(clsGlobal globalObj, clsPath pathObj)
        {
            global = globalObj;
            path = pathObj;
        }

        /// <summary>
        /// The program's software version as field 115 carries it: six digits, e.g. "001614".
        /// </summary>
        public string getManufUse()
        {
            return new SoftwareTypeInfo().ManufUse.ToString().PadLeft(6, '0');
        }
    }
}
