/*
 * Runs an open dialog and then a save dialog through FileProcess, printing the flag, full path and
 * bare name from each returned array.
 */
using System;
using OpenSaveWinForm;

namespace Example
{
    public static class Program
    {
      /// <summary>
      /// WinForms file dialogs need a single-threaded apartment.
      /// </summary>
      [STAThread]
      public static void Main()
      {
          FileProcess process = new FileProcess();

          string[] openResult = process.OpenFileProcess();
          Console.WriteLine("Open: chosen={0} path={1} name={2}", openResult[0], openResult[1], openResult[2]);

          string[] saveResult = process.SaveFileProcess();
          Console.WriteLine("Save: chosen={0} path={1} name={2} exists={3}", saveResult[0], saveResult[1], saveResult[2], saveResult[3]);
      }
    }
}
