using System;

namespace PinPadEMV.Class
{
    /// <summary>
    /// Thin wrappers over Array methods; their exceptions pass through unchanged.
    /// </summary>
    static class Extension
    {
        /// <summary>
        /// دریافت اندیس اولین تکرار
        /// </summary>
        /// <typeparam name="T">نوع اعضای آرایه</typeparam>
        /// <param name="array"></param>
        /// <param name="element">عضو موردنظر برای جستجو</param>
        /// <returns>اندیس</returns>
        public static int GetFirstOccurance<T>(this T[] array, T element)
        {
            // Returns -1 when the element is absent; a null array throws ArgumentNullException.
            return Array.IndexOf(array, element);
        }

        /// <summary>
        /// دریافت اندیس اولین تکرار
        /// </summary>
        /// <param name="byteArray"></param>
        /// <param name="byteToFind"></param>
        /// <returns>اندیس</returns>
        public static int GetFirstOccurance(this byte[] byteArray, byte byteToFind)
        {
            // The byte overload is chosen over the generic one for byte arrays; it also returns -1
            // when nothing matches.
            return Array.IndexOf(byteArray, byteToFind);
        }

        /// <summary>
        /// جدا کردن یک قسمت آرایه
        /// </summary>
        /// <typeparam name="T">نوع اعضای آرایه</typeparam>
        /// <param name="data">آرایه اولیه</param>
        /// <param name="index">اندیس شروع</param>
        /// <param name="length">طول</param>
        /// <returns>آرایه جدید</returns>
        public static T[] SubArray<T>(this T[] data, int index, int length)
        {
            // A zero length gives an empty array; a negative length throws here.
            var result = new T[length];
            // Throws ArgumentException when index + length runs past the end of data.
            Array.Copy(data, index, result, 0, length);
            return result;
        }
    }
}
