/*
 * Uses the existence of a file as a lock. Open creates the file empty and closes it at once,
 * failing with a message in Err when the file already exists, and Delete removes it.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Utils
{
    public class LockApp
    {
        string path;
        FileStream fs;

        public LockApp(string fileName)
        {
            path = fileName;
        }

        public bool Open(out string Err)
        {
            Err = "";
            try
            {
                if (File.Exists(path) == true)
                {
                    Err = "File - '" + path + "'  Exists";
                    return false;
                }

                // CreateNew throws if the file appeared after the Exists check, so that race also
                // ends in the IOException branch.
                fs = File.Open(path, FileMode.CreateNew);

                fs.Close();

            }
            catch (IOException IOE)
            {
                Err = IOE.Message;
                return false;
            }
            catch (Exception E)
            {
                Err = E.Message;
                return false;
            }
            return true;
        }

        public bool Delete()
        {
            try
            {
                File.Delete(path);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
