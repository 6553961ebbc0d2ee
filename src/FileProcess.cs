/*
 * Shows Windows Forms open and save dialogs limited to .txt files and reports the choice as a
 * string array. Index 0 is "1" when a file was chosen and null otherwise, index 1 holds the full
 * path and index 2 the bare name, both empty on cancel. Saving also sets index 3 to "1" when the
 * chosen file already exists.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;


namespace OpenSaveWinForm
{   
    public class FileProcess
    {
      public string[] OpenFileProcess()
      {
          string fileNameF = "";
          string onlyF= "";

          string[] fileResult = new string[254];

          fileResult[0] =null;
           
	      OpenFileDialog openFile=new OpenFileDialog();
	      openFile.Filter="Text files(*.txt)|*.txt";
	      openFile.AddExtension=true;
	      // Only OK counts as a choice here, so cancelling leaves both names empty.
	      if (openFile.ShowDialog() == DialogResult.OK)
            {
                fileNameF = openFile.FileName;
                // Takes the bare file name, whichever separator the path uses.
                onlyF = Path.GetFileName(fileNameF);
                fileResult[0] = "1";
            }
          openFile.Dispose();

        fileResult[1] = fileNameF;
        fileResult[2] = onlyF;
            

        return fileResult;
      
      }

      public string[] SaveFileProcess()
      {
           string fileNameF = "";
           string onlyF = "";
           string[] fileResult = new string[254];
           fileResult[0] = null;

           SaveFileDialog saveFileDialog1 = new SaveFileDialog();
           saveFileDialog1.Filter = "Text files(*.txt)|*.txt";
           saveFileDialog1.AddExtension = true;
          
           DialogResult result = saveFileDialog1.ShowDialog();
           // Any result other than Cancel is accepted, unlike the open method, which needs OK.
           if (result != DialogResult.Cancel)
           {
               fileNameF = saveFileDialog1.FileName;
               onlyF = Path.GetFileName(fileNameF);
               fileResult[0] = "1";
           }
           saveFileDialog1.Dispose();

           // After a cancel the name is empty, so File.Exists is false and index 3 stays null.
           if (File.Exists(fileNameF))
           {
               fileResult[3] = "1";
           }
           else
           {
               fileResult[3] = null;
           }

           fileResult[1] = fileNameF;
           fileResult[2] = onlyF;

        
           return fileResult;

      }
    }
    
}
