/*
 * Tests FileProcess's open and save dialogs without a user. Answer starts a WinForms timer and
 * then runs the dialog call, so the timer's ticks fill in and close the dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OpenSaveWinForm.Tests
{
    public class FileProcessTests
    {
      /// <summary>
      /// xUnit builds a new instance for each test, so each test gets its own empty folder named by
      /// a new GUID.
      /// </summary>
      private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

      // Answers each dialog: types the name into its file-name box and clicks OK, or Cancel.
      private static string[] Answer(Func<string[]> job, string name, bool accept)
      {
          Timer timer = new Timer();
          timer.Tick += delegate
          {
              // Takes the last form in OpenForms as the dialog the job opened.
              Form form = Application.OpenForms[Application.OpenForms.Count - 1];
              // The name is typed in only when the focused control is a combo box. The button is
              // clicked either way.
              if (form.ActiveControl is ComboBox)
              {
                  form.ActiveControl.Text = name;
              }
              // BeginInvoke posts the click to run after this tick handler returns.
              form.BeginInvoke(new Action((accept ? form.AcceptButton : form.CancelButton).PerformClick));
          };
          timer.Start();
          // Blocks until a posted click closes the dialog.
          string[] result = job();
          timer.Dispose();
          return result;
      }

      [Fact]
      public void OpenReturnsPathAndBareName()
      {
          string path = Path.Combine(dir, "notes.txt");
          File.WriteAllText(path, "");
          Assert.Equal(new[] { "1", path, "notes.txt" }, Answer(new FileProcess().OpenFileProcess, path, true).Take(3));
      }

      [Fact]
      public void SaveAddsExtensionAndTellsIfFileExists()
      {
          string path = Path.Combine(dir, "new");
          // No file exists yet, so slot 3 stays null, and ".txt" is added to the typed name "new".
          Assert.Equal(new[] { "1", path + ".txt", "new.txt", null }, Answer(new FileProcess().SaveFileProcess, path, true).Take(4));
          File.WriteAllText(path + ".txt", "");
          Assert.Equal(new[] { "1", path + ".txt", "new.txt", "1" }, Answer(new FileProcess().SaveFileProcess, path, true).Take(4));
      }

      [Fact]
      public void CancelLeavesNamesEmpty()
      {
          // On cancel the flag is null, and path and name are empty strings.
          Assert.Equal(new[] { null, "", "" }, Answer(new FileProcess().OpenFileProcess, "x", false).Take(3));
          Assert.Equal(new[] { null, "", "", null }, Answer(new FileProcess().SaveFileProcess, "x", false).Take(4));
      }
    }
}
