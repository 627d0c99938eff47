// Stand-in for the VeriFone loader program ddl.exe, which the XPI driver runs to load a file
// into the PIN pad: `ddl -p<port number> -b<baud> -f"<file>"`, in the file's folder. It sends
// the file to the PIN-pad stand-in (stubs/PinPadStandIn) as one XPI-framed "DDL" message and
// waits for its answer. The -p switch holds only a Windows COM number, so the port itself is
// taken from the environment variable PINPAD_PORT. Exit 0 and nothing on stderr = loaded.
using System;
using System.IO;
using System.Text;

namespace ddl
{
    class Program
    {
        static int Main(string[] args)
        {
            string file = null;
            foreach (string a in args)
                if (a.StartsWith("-f"))
                    file = a.Substring(2).Trim('"');
            string port = Environment.GetEnvironmentVariable("PINPAD_PORT");
            if (file == null || port == null || !File.Exists(file))
            {
                Console.Error.WriteLine("ddl: usage ddl -p<port> -f<file>, with PINPAD_PORT naming the port");
                return 1;
            }

            string payload = "DDL" + (char)0x1C + Path.GetFileName(file) + (char)0x1C + Convert.ToBase64String(File.ReadAllBytes(file));
            byte[] body = Encoding.ASCII.GetBytes(payload);
            byte[] msg = new byte[body.Length + 3];
            msg[0] = 0x02;
            body.CopyTo(msg, 1);
            msg[body.Length + 1] = 0x03;
            for (int i = 1; i < msg.Length - 1; i++)
                msg[msg.Length - 1] ^= msg[i];

            using (var line = new FileStream(port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                line.Write(msg, 0, msg.Length);
                line.Flush();
                // ACK, then the reply frame STX "DDL<result>" ETX LRC.
                var reply = new StringBuilder();
                int b;
                while ((b = line.ReadByte()) >= 0 && b != 0x03)
                    if (b >= 0x20)
                        reply.Append((char)b);
                Console.WriteLine("ddl: " + Path.GetFileName(file) + " -> " + reply);
                if (reply.ToString() != "DDL0")
                {
                    Console.Error.WriteLine("ddl: the PIN pad refused the file");
                    return 1;
                }
            }
            return 0;
        }
    }
}
