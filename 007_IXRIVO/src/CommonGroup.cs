/*
 * Sends general terminal actions such as alerts, chart comments, prints, message boxes, sounds,
 * mail, FTP uploads and sleeps through the shared ServerMethods. Only MarketInfo checks its input
 * here; every other argument, null included, is passed straight through.
 */
using System;
using IXRIVO.Internal;

namespace IXRIVO
{
    class CommonGroup
    {
        private readonly ServerMethods MtServer;

        internal CommonGroup(ServerMethods mtServer)
        {
            MtServer = mtServer;
        }

        public void Alert(string text)
        {
            MtServer.Alert(text);
        }

        public void Comment(string text)
        {
            MtServer.Comment(text);
        }

        public int GetTickCount()
        {
            return MtServer.GetTickCount();
        }

        public double MarketInfo(string symbol, InfoMode mode)
        {
            // A null symbol is rejected here with a plain Exception, before any server call is
            // made.
            if (symbol == null) throw new Exception("Parameter 'symbol' is null.");

            // The InfoMode value reaches the server as its underlying int.
            return MtServer.MarketInfo(symbol, (int)mode);
        }

        /// <summary>
        /// The three overloads map one to one onto server overloads with the same arguments; this
        /// class supplies no defaults for a missing caption or flags.
        /// </summary>
        public int MessageBox(string text,string caption,int flags)
        {
          return MtServer.MessageBox(text, caption, flags);
        }

        public int MessageBox(string text,string caption)
        {
          return MtServer.MessageBox(text, caption);
        }
        
        public int MessageBox(string text)
        {
            return MtServer.MessageBox(text);
        }

        public void PlaySound(string filename)
        {
            MtServer.PlaySound(filename);
        }

        public void Print(string text)
        {
            MtServer.Print(text);
        }

        public bool SendFTP(string filename, string ftp_path)
        {
            return MtServer.SendFTP(filename, ftp_path);
        }

        public bool SendFTP(string filename)
        {
            return MtServer.SendFTP(filename);
        }

        public void SendMail(string subject, string some_text)
        {
            MtServer.SendMail(subject, some_text);
        }

        public void Sleep(int milliseconds)
        {
            MtServer.Sleep(milliseconds);
        }
    }
}
