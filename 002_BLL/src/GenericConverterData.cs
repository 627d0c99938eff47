using Model;
using System.Linq;

namespace BLL
{
    /// <summary>
    /// Each closed type T gets its own static dal, because static fields of a generic class are
    /// kept apart for each type argument.
    /// </summary>
    public class GenericConverterData<T> where T : class
    {
        private static readonly IDAL.IGenericData<T> dal = DALFactoryGeneric.DataAccessGeneric.CreateGenericData<T>();

        /// <summary>
        /// Gives callers direct access to the shared layer, so they can skip the null and blank
        /// checks made here.
        /// </summary>
        public static IDAL.IGenericData<T> Dal
        {
            get { return dal; }
        }

        /// <summary>
        /// Gets the object from its string representation
        /// </summary>
        /// <param name="DATA">The object's string representation</param>
        public T GetGenericObject(string DATA = null)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetGenericObject(DATA);
        }

        /// <summary>
        /// Gets the Data as string from the object's instance
        /// </summary>
        /// <param name="val">The object's instance</param>
        public string GetDataFromGenericObjectB(T val)
        {
            // Because T is a class, default(T) is null, so a null value returns null without a
            // call.
            return val == default(T) ? null : dal.GetDataFromGenericObject(val);
        }
    }
}
