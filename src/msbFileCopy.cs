/*
 * Copies a file in 512-byte chunks, returning an empty string on success or a message saying why
 * it stopped. Checks run before copying, and when the destination exists with overwrite off, the
 * user is asked whether to replace it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace UberCopy
{
    class msbFileCopy
    {
        public static string FileCopy(string src, string dst, bool ovr)
        {
            FileStream fIn = null;
            FileStream fOut = null;
            string msg = "";
            DialogResult ow = DialogResult.None;

            if (!File.Exists(src))
            { msg = "File not found"; return msg; }
            // Comparing full paths catches one file named two ways, which FileMode.Create would
            // truncate before it is read.
            if (Path.GetFullPath(src) == Path.GetFullPath(dst))
            { msg = "Source and destination are the same file"; return msg; }
            if (File.Exists(dst) && ovr)
            { File.Delete(dst); }
            if (File.Exists(dst) && !ovr)
            { ow = MessageBox.Show("The file " + dst + " already exists... overwrite?", "Query!", MessageBoxButtons.YesNo, MessageBoxIcon.Question); }
            // Only No cancels; Yes falls through and Create replaces the file.
            if (ow == DialogResult.No)
            { msg = "Overwrite cancelled"; return msg; }
            byte[] bt = new byte[512];
            int bytesRead;
            try 
            {
                fIn = new FileStream(src, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                fOut = new FileStream(dst, FileMode.Create);
                while ((bytesRead = fIn.Read(bt, 0, bt.Length)) > 0)
                {
                    fOut.Write(bt, 0, bytesRead); 
                    // Pumps window messages between chunks so the UI stays responsive during long
                    // copies.
                    Application.DoEvents();
                }
            }
            catch (Exception exc) 
            { 
                fOut?.Close(); 
                fIn?.Close(); 
                msg = exc.Message; 
                return msg; 
            }
            fOut.Close();
            fIn.Close();
            msg = "";
            return msg;
        }
    }
}
