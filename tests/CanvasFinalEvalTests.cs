using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Canvas_Final_Eval
{
    public class CanvasFinalEvalTests : IDisposable
    {
        // An export with an instructions item, two questions whose text holds a comma, and two
        // plain ones.
        private const string Questions = "name,id,sis_id,section,section_id,section_sis_id,submitted,attempt,"
            + "\"100: Read all instructions, then begin\",0,\"101: What is 2+2?\",1.0,"
            + "\"102: Name a prime, any prime\",1.0,103: Capital of France,1.0,104: Largest planet,1.0,"
            + "n correct,n incorrect,score";
        private const string Ann = "Ann Lee,11,S11,Sec 1,5,,2026-05-01 10:00:00 UTC,1,";
        // Empty, right, right, right, wrong; then the three counts.
        private const string Answers = "\"\",0,4,1.0,7,1.0,Paris,1.0,Mars,0.0,3,1,3.0";
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly CanvasFinalEval form = new CanvasFinalEval();
        private readonly List<string> shown = new List<string>();

        public CanvasFinalEvalTests()
        {
            Directory.CreateDirectory(dir);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        private string Write(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Runs a handler as a click does. A file dialog opens on path and a timer accepts it (typing
        /// into Mono's file name box can hang once it holds earlier names); each message box is
        /// closed and its text kept in shown.
        /// </summary>
        private void Click(string handler, string path = null)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            shown.Add((string)text.GetValue(open));
                            open.Close();
                        }
                        else
                        {
                            open.AcceptButton.PerformClick();
                        }
                    }
                };
                timer.Start();
                foreach (FieldInfo dialog in typeof(CanvasFinalEval).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => typeof(FileDialog).IsAssignableFrom(f.FieldType)))
                    ((FileDialog)dialog.GetValue(form)).FileName = path;
                typeof(CanvasFinalEval).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
            }
        }

        // Save to a path that does not exist yet, so the dialog does not ask to overwrite.
        private string[] Save()
        {
            string path = Path.Combine(dir, "results.csv");
            Click("evaluateButton_Click", path);
            return File.ReadAllLines(path);
        }

        [Fact]
        public void StartOpensTheWindowAndFileExitEndsIt()
        {
            // Main returns once its window is closed. File > Exit is chosen on the first tick; a
            // window still open on a later one is closed here so a broken Exit fails, not hangs.
            string title = null;
            bool exited = true;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form started = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (started == null)
                        return;
                    if (title != null)
                    {
                        exited = false;
                        started.Close();
                        return;
                    }
                    title = started.Text;
                    ToolStripMenuItem file = (ToolStripMenuItem)started.MainMenuStrip.Items[0];
                    file.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Exit").PerformClick();
                };
                timer.Start();
                typeof(CanvasFinalEval).Assembly.GetType("Canvas_Final_Eval.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }

            Assert.Equal("Canvas Final Eval", title);
            Assert.True(exited);
        }

        [Fact]
        public void LoadKeysThenExportThenSaveWritesEachQuestionsOwnScore()
        {
            Click("loadKeyFileToolStripMenuItem_Click", Write("key.csv", "a,b,c,d,e", "x,x,101,x,103", "x,x,102,x,104"));
            // The last word of a name is the last name, whatever the count of words.
            Click("loadCanvasFileToolStripMenuItem_Click", Write("export.csv", Questions, Ann + Answers,
                "Ann Marie Lee,12,S12,Sec 1,5,,2026-05-01 10:00:00 UTC,1," + Answers, "Cher,13,S13,Sec 1,5,,2026-05-01 10:00:00 UTC,1," + Answers));

            Assert.Empty(shown);
            Assert.Equal(new[] { "Lee,Ann,1,1,1,0", "Lee,Ann Marie,1,1,1,0", "Cher,,1,1,1,0" }, Save());
        }

        [Fact]
        public void LoadCanvasFileBeforeKeysFailsAndSavesNoRow()
        {
            Click("loadCanvasFileToolStripMenuItem_Click");

            Assert.Equal(new[] { "Fail!  No keys loaded" }, shown);
            Assert.Empty(Save());
        }

        [Fact]
        public void MissingKeyWarnsAndItsColumnIsLeftOut()
        {
            // 100 is the first question after attempt, so its score is the first answer's.
            Click("loadKeyFileToolStripMenuItem_Click", Write("key.csv", "a,b,c,d,e", "x,x,100,x,104", "x,x,999,x,103"));
            Click("loadCanvasFileToolStripMenuItem_Click", Write("export.csv", Questions, Ann + Answers));

            Assert.Equal(new[] { "Missing key 999" }, shown);
            Assert.Equal(new[] { "Lee,Ann,0,0,1" }, Save());
        }

        [Fact]
        public void AnswerMarkersScoreInTheOrderTheyStand()
        {
            Click("loadKeyFileToolStripMenuItem_Click", Write("key.csv", "a,b,c,d,e", "x,x,101,x,103", "x,x,102,x,104"));
            Click("loadCanvasFileToolStripMenuItem_Click", Write("export.csv", Questions, Ann + "\"\",0,4,1.0,\"\",0,Mars,0.0,7,1.0,2,2,2.0"));

            Assert.Equal(new[] { "Lee,Ann,1,0,0,1" }, Save());
        }
    }
}
