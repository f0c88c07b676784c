/*
 * Builds a per-student score table from two CSV files and writes it back out. The key file must be
 * loaded first, and it keeps the third and fifth field of each row. A Canvas export is refused
 * until then. Its header part is cut into question pieces, and each kept key is matched to the
 * piece that holds it, which gives the score positions to pull. Every later line becomes a name
 * plus the 0/1 scores at those positions, held in studentData until the Save button writes the
 * rows to a chosen file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Canvas_Final_Eval
{
    public partial class CanvasFinalEval : Form
    {
        /// <summary>
        /// Set only after a key file is read; the Canvas load checks it before doing anything.
        /// </summary>
        private bool keysLoaded = false;
        private char[] lineEnd = { '\n' };
        /// <summary>
        /// Separators that cut the header into one piece per question. When two match at the same
        /// place, String.Split uses the one listed first, so each quoted form comes before its bare
        /// form and takes the quote with it.
        /// </summary>
        private string[] sep = { ",attempt,\"", ",attempt,", ",1.0,\"", ",1.0,", "\",0,\"", "\",0,", ": ,0,\"", ": ,0," };
        /// <summary>
        /// Key texts from the third field of each key row, in file order; sto4List holds the fifth
        /// field the same way.
        /// </summary>
        private List<string> sto3List = new List<string>();
        private List<string> sto4List = new List<string>();
        /// <summary>
        /// Score positions for the kept keys, rebuilt by EvalQuestions on each Canvas load.
        /// </summary>
        private List<int> sto3Inx;
        private List<int> sto4Inx;
        /// <summary>
        /// Finished output rows; each Canvas load appends to it without clearing.
        /// </summary>
        private List<string> studentData = new List<string>();

        public CanvasFinalEval()
        {
            InitializeComponent();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main window ends the program.
            this.Close();
        }

        private void loadKeyFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openKeyFileDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 selects "All files".
            openKeyFileDialog.FilterIndex = 2;
            openKeyFileDialog.RestoreDirectory = true;

            if (openKeyFileDialog.ShowDialog() == DialogResult.OK)
            {
                string keyFilePath = openKeyFileDialog.FileName;
                using (StreamReader stRdr = new StreamReader(keyFilePath))
                {
                    // Both lists are cleared, so a second key load replaces the keys rather than
                    // adding to them.
                    sto3List.Clear();
                    sto4List.Clear();
                    // The first line is a header and is skipped.
                    var header = stRdr.ReadLine();
                    while (!stRdr.EndOfStream)
                    {
                        var line = stRdr.ReadLine();
                        // A plain comma split with no quote handling; each row needs at least five
                        // fields for items[4].
                        var items = line.Split(',');
                        sto3List.Add(items[2]);
                        sto4List.Add(items[4]);
                    }
                }
                keysLoaded = true;
            }
        }

        private void loadCanvasFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!keysLoaded)
            {
                MessageBox.Show("Fail!  No keys loaded");
                return;
            }

            openCanvasFileDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            openCanvasFileDialog.FilterIndex = 2;
            openCanvasFileDialog.RestoreDirectory = true;

            if (openCanvasFileDialog.ShowDialog() == DialogResult.OK)
            {
                string canvasFilePath = openCanvasFileDialog.FileName;
                using (StreamReader stRdr = new StreamReader(canvasFilePath))
                {
                    string allLines = stRdr.ReadToEnd();
                    // The marker is 27 characters long, so adding 28 also takes the one character
                    // after it, and the header part ends there.
                    int qLineLen = allLines.IndexOf("n correct,n incorrect,score") + 28;

                    string allQLines = allLines.Substring(0, qLineLen);
                    // dumpedQ[0] is the text before the first separator; each later piece begins
                    // with a question's text.
                    string[] dumpedQ = allQLines.Split(sep, StringSplitOptions.None);
                    sto3Inx = EvalQuestions(dumpedQ, sto3List);
                    sto4Inx = EvalQuestions(dumpedQ, sto4List);

                    string allSLines = allLines.Substring(qLineLen);
                    // Splitting on '\n' alone leaves any '\r' at line ends, and dropping empty
                    // entries means blank lines make no rows.
                    string[] studentLines = allSLines.Split(lineEnd, StringSplitOptions.RemoveEmptyEntries);
 
                    for (int i = 0; i < studentLines.Length; i++)
                    {
                        // The name is everything before the first comma. Its last word is the last
                        // name: "Ann Marie Lee" is written as "Lee,Ann Marie", "Cher" as "Cher,".
                        string sname = studentLines[i].Substring(0, studentLines[i].IndexOf(','));
                        List<int> ansArr = SplitAnswers(studentLines[i]);
                        StringBuilder sb = new StringBuilder();
                        int lastSpace = sname.LastIndexOf(' ');
                        // Math.Max turns the -1 from a name with no space into a zero-length first
                        // part.
                        sb.Append(String.Format("{0},{1}", sname.Substring(lastSpace + 1), sname.Substring(0, Math.Max(lastSpace, 0))));
                        for (int j = 0; j < sto3Inx.Count; j++)
                        {
                            // The stored index is the piece index minus one, which is already the
                            // place of that answer's score.
                            sb.Append(String.Format(",{0}", ansArr[sto3Inx[j]]));
                        }
                        // All third-field scores come before all fifth-field scores, each group in
                        // key-file order.
                        for (int j = 0; j < sto4Inx.Count; j++)
                        {
                            sb.Append(String.Format(",{0}", ansArr[sto4Inx[j]]));
                        }
                        studentData.Add(sb.ToString());
                    }
                }
            }
        } // loadCanvasFileToolStripMenuItem_Click END

        /// <summary>
        /// Returns the line's scores in order as 0 or 1 by scanning for three markers: an empty
        /// answer `,"",0,`, a wrong answer `,0.0,` and a right answer `,1.0,`.
        /// </summary>
        private List<int> SplitAnswers(string source)
        {
            List<int> retList = new List<int>();
            int iZero = 0;
            int iOne = 0;
            int iNuthin = 0;

            // Each marker keeps its own cursor. A marker that is not found has its cursor set to
            // the last index, which then counts as "none" in the comparisons.
            while (true)
            {
                iNuthin = source.IndexOf(",\"\",0,", iNuthin);
                iZero = source.IndexOf(",0.0,", iZero);
                iOne = source.IndexOf(",1.0,", iOne);
                if (iNuthin < 0)
                    iNuthin = source.Length - 1;
                if (iZero < 0)
                    iZero = source.Length - 1;
                if (iOne < 0)
                    iOne = source.Length - 1;

                // An empty answer scores 0 when it comes before both score markers, and its cursor
                // moves past its six characters.
                if (iNuthin > 0 && iNuthin < iZero && iNuthin < iOne)
                {
                    retList.Add(0);
                    iNuthin = iNuthin + 6;
                    if (retList.Count > 200)
                    {
                        MessageBox.Show("Fail Error 0x0069");
                        break;
                    }
                    continue;
                }

                // The scan stops once neither score marker remains, even if empty-answer markers
                // are still ahead.
                if (iZero == source.Length - 1 && iOne == source.Length - 1)
                {
                    break;
                }

                // Otherwise the earlier score marker decides. For example, `,"",0,` then `,1.0,`
                // then `,0.0,` yields [0, 1, 0].
                if (iZero >= 0 && iZero < iOne)
                {
                    retList.Add(0);
                    iZero = iZero + 5;
                }
                else if(iOne >= 0)
                {
                    retList.Add(1);
                    iOne = iOne + 5;
                }
                // More than 200 scores stops the scan with a message and returns what was
                // gathered.
                if (retList.Count > 200)
                {
                    MessageBox.Show("Fail Error 0x0069");
                    break;
                }
            }
            return retList;
        }

        /// <summary>
        /// For each key, finds the first piece after dumpedQ[0] whose text contains the key as a
        /// substring and records that piece index minus one. A key found nowhere shows a message
        /// and adds nothing, so the result can be shorter than keys and later columns shift left.
        /// </summary>
        private List<int> EvalQuestions(string[] questions, List<string> keys)
        {
            bool found = false;
            List<int> ndx = new List<int>();
            for (int i = 0; i < keys.Count; i++)
            {
                for (int j = 1; j < questions.Length; j++)
                {
                    if (questions[j].Contains(keys[i]))
                    {
                        ndx.Add(j-1);
                        found = true;
                        break;
                    }
                }
                if (!found)
                    MessageBox.Show(String.Format("Missing key {0}", keys[i]));
                found = false;
            }
            return ndx;
        }

        /// <summary>
        /// Writes each stored row as one line with no header row; if nothing has been loaded, the
        /// file is empty.
        /// </summary>
        private void evaluateButton_Click(object sender, EventArgs e)
        {
            saveResultsFileDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            saveResultsFileDialog.RestoreDirectory = true;

            if (saveResultsFileDialog.ShowDialog() == DialogResult.OK)
            {
                string saveResultsPath = saveResultsFileDialog.FileName;
                using (StreamWriter stWtr = new StreamWriter(saveResultsPath))
                {
                    foreach (string item in studentData)
                    {
                        stWtr.WriteLine(item);
                    }
                }
            }
        }
    } // CanvasFinalEval END
} // Canvas_Final_Eval END
