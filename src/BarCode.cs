/*
 * Renders a text string as a row of one-pixel vertical lines in a 200×100 bitmap, saves it as
 * 11.jpg in the application's startup folder, and prints or previews that file. get39 and get25
 * each build a character-to-pattern table, turn the input into a string of '1'/'0' modules and
 * draw each module as a black or white line. Both write the same file path, so the most recent
 * call decides what is printed. PrintBarCode and BarCodeShow drive the shared PrintDocument, whose
 * PrintPage handler reads that file back from disk.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;

namespace WindowsFormsApplication1
{
    public class BarCode
    {
        /// <summary>
        /// The three printing objects live as long as the BarCode instance, so settings chosen in
        /// one print dialog session remain for later PrintBarCode and BarCodeShow calls.
        /// </summary>
        private PrintDialog printDialog = new PrintDialog();
        private PrintDocument printDocument = new PrintDocument();
        private PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog(); 
        /// <summary>
        /// The page handler is subscribed once, so every Print or preview of printDocument draws
        /// the saved image through printDocument_PrintPage.
        /// </summary>
        public BarCode()
        {
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            // The dialog edits the document's own settings, so the printer and pages chosen there
            // are the ones printed.
            printDialog.Document = printDocument;
        }

        /// <summary>
        /// Plain concatenation, with nothing drawn or saved; a null part adds nothing, so ("AB",
        /// null, "C") gives "ABC".
        /// </summary>
        public string CreateBarCode(string s1, string s2, string s3)
        {
            return (s1 + s2 + s3);
        }
        #region 一维条形码[39码][25码]
        /// <summary>
        /// Returns the same path whether the bars or the error message were drawn.
        /// </summary>
        public string get39(string s)//返回JPG图片文件
        {
            Pen pen = new Pen(Brushes.Black);
            Pen pen2 = new Pen(Brushes.White);
            pen.Width = 1f;
            pen2.Width = 1f;
            // Bars run from y=1 to y=41 and captions sit at y=44, so the bitmap is as tall as
            // get25's.
            Bitmap image = new Bitmap(200, 100);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.White);
            // Built anew on each call; the keys are A–Z, the ten digits and eight symbols
            // including space, so any other character fails the lookup in the encoding loop.
            Hashtable hashtable = new Hashtable();
            hashtable.Add('A', "110101001011");
            hashtable.Add('B', "101101001011");
            hashtable.Add('C', "110110100101");
            hashtable.Add('D', "101011001011");
            hashtable.Add('E', "110101100101");
            hashtable.Add('F', "101101100101");
            hashtable.Add('G', "101010011011");
            hashtable.Add('H', "110101001101");
            hashtable.Add('I', "101101001101");
            hashtable.Add('J', "101011001101");
            hashtable.Add('K', "110101010011");
            hashtable.Add('L', "101101010011");
            hashtable.Add('M', "110110101001");
            hashtable.Add('N', "101011010011");
            hashtable.Add('O', "110101101001");
            hashtable.Add('P', "101101101001");
            hashtable.Add('Q', "101010110011");
            hashtable.Add('R', "110101011001");
            hashtable.Add('S', "101101011001");
            hashtable.Add('T', "101011011001");
            hashtable.Add('U', "110010101011");
            hashtable.Add('V', "100110101011");
            hashtable.Add('W', "110011010101");
            hashtable.Add('X', "100101101011");
            hashtable.Add('Y', "110010110101");
            hashtable.Add('Z', "100110110101");
            hashtable.Add('0', "101001101101");
            hashtable.Add('1', "110100101011");
            hashtable.Add('2', "101100101011");
            hashtable.Add('3', "110110010101");
            hashtable.Add('4', "101001101011");
            hashtable.Add('5', "110100110101");
            hashtable.Add('6', "101100110101");
            hashtable.Add('7', "101001011011");
            hashtable.Add('8', "110100101101");
            hashtable.Add('9', "101100101101");
            hashtable.Add('+', "100101001001");
            hashtable.Add('-', "100101011011");
            hashtable.Add('*', "100101101101");
            hashtable.Add('/', "100100101001");
            hashtable.Add('%', "101001001001");
            hashtable.Add('$', "100100100101");
            hashtable.Add('.', "110010101101");
            hashtable.Add(' ', "100110101101");
            float x = 1f;
            // Upper-casing lets lower-case letters find their keys, and the asterisks wrap the
            // text, so "ab" becomes "*AB*". A null s throws here, outside the try.
            float h = 40f; s = "*" + s.ToString().ToUpper() + "*";
            string str = "";
            try
            {
                // Each character becomes its 12-module pattern, one extra '0' and a comma marking
                // where that character ends; "*A*" gives 3 × 13 modules and 3 commas.
                foreach (char c in s)
                {
                    str += hashtable[c].ToString();
                    str += "0";
                    str += ",";
                }
            }
            catch
            {
                // A missing key makes hashtable[c] null, so ToString throws and control lands
                // here; the message is drawn instead of any lines.
                graphics.DrawString("存在不允许的字符", new Font("宋体", 5f), Brushes.Black, new PointF(0f, 50f));
                graphics.Dispose();
                // The image is saved to the path it returns, in the startup folder.
                string jpgfilename =
                Application.StartupPath + "\\11.jpg";
                image.Save(jpgfilename);
                return jpgfilename;
            }

            // xp is the next line's x position and ggag the width drawn so far, so xp stays one
            // ahead of ggag; ggag2 counts characters already finished.
            Pen p = null;
            float xp = x;
            float ggag = 0f;
            float yp1 = 1f;
            float ggag2 = 0f;

            // ggag3 is the pattern length, 12, used to step back from a character's end to its
            // start when placing its caption.
            float ggag3 = hashtable['1'].ToString().Length;

            // Every module is one pixel wide and 40 high; at 13 pixels per character, 15
            // characters including both asterisks end at x=195, inside the 200-pixel width.
            foreach (char c in str)//画图
            {
                switch (c)
                {
                    // A comma closes character number ggag2, and the inner loop finds that
                    // character in s and writes it at ggag - 13. After the first "*", ggag is 13,
                    // so its caption sits at x=0, one pixel left of its first line at x=1.
                    case ',':
                        int i = 0;
                        foreach (char z in s)//写字
                        {
                            if (i == ggag2)
                            {
                                graphics.DrawString(z.ToString(), new Font("宋体", 5), Brushes.Black, new PointF(ggag - (ggag3 + 1) * 1, 2 + h + 1));
                            }

                            i++;
                        }
                        ggag2++;
                        break;
                    default:
                        // A '1' draws black and a '0' draws white; white lines only repeat the
                        // cleared background.
                        p = c == '0' ? pen2 : pen;
                        graphics.DrawLine(p, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                        xp = xp + x;
                        ggag = ggag + x;
                        break;
                }
            }
            graphics.Dispose();//释放画图句柄
            string jpgfilename2 =
            Application.StartupPath + "\\11.jpg";
            image.Save(jpgfilename2);

            return jpgfilename2;
        }
        /// <summary>
        /// Digits only: draws a 4-pixel start group, interleaved bars of 1 or 2 pixels and a
        /// 4-pixel end group, then the padded digits as a caption.
        /// </summary>
        public string get25(string s)//返回JPG图片文件
        {
            Pen pen = new Pen(Brushes.Black);
            Pen pen2 = new Pen(Brushes.White);
            pen.Width = 1f;
            pen2.Width = 1f;
            Bitmap image = new Bitmap(200, 100);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.White);
            // Every pattern holds five modules with two '1's, so each digit becomes 7 pixels wide
            // (2+2+1+1+1).
            Hashtable hashtable = new Hashtable();
            hashtable.Add('1', "10001");
            hashtable.Add('2', "01001");
            hashtable.Add('3', "11000");
            hashtable.Add('4', "00101");
            hashtable.Add('5', "10100");
            hashtable.Add('6', "01100");
            hashtable.Add('7', "00011");
            hashtable.Add('8', "10010");
            hashtable.Add('9', "01010");
            hashtable.Add('0', "00110");
            float x = 1f;
            float h = 40f;
            // No start or stop pattern is added here; characters at even indexes go to str and odd
            // indexes to str2, to be interleaved as bars and spaces. Digits pair up, so an odd
            // count gets a leading 0: "123" is drawn as "0123".
            s = s.ToString().ToUpper();
            if (s.Length % 2 == 1)
            {
                s = "0" + s;
            }
            string str = "", str2 = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (i % 2 == 0)
                {
                    str += s.Substring(i, 1);
                }
                else if (i % 2 == 1)
                {
                    str2 += s.Substring(i, 1);
                }
            }
            // str3 only tests the input: a non-digit has no key, its lookup gives null, ToString
            // throws and the catch saves the message image instead.
            string str3 = "00,";
            string str4 = "", str5 = "";
            try
            {
                foreach (char c in s)
                {
                    str3 += hashtable[c].ToString();
                    str3 += ",";
                }
                str3 += "10";
            }
            catch
            {
                graphics.DrawString("存在不允许的字符", new Font("宋体", 5f), Brushes.Black, new PointF(0f, 50f));
                graphics.Dispose();
                string jpgfilename =
                Application.StartupPath + "\\11.jpg";
                image.Save(jpgfilename);
                return jpgfilename;
            }

            // str4 holds the patterns of the even-index digits and str5 those of the odd-index
            // ones, one after another; both are the same length because s was padded to an even
            // count.
            foreach (char c in str)
            {
                str4 += hashtable[c].ToString();
            }
            foreach (char c in str2)
            {
                str5 += hashtable[c].ToString();
            }
            string stran123 = "";
            int num123 = 0;
            // Merges str4 and str5 position by position over their whole length: even j takes
            // str4[j/2], odd j takes str5[j - num123], which equals (j-1)/2 because num123 counts
            // odd steps. For "12", "10001" and "01001" give "1001000011".
            for (int j = 0; j < str4.Length + str5.Length; j++)
            {
                if (j % 2 == 0)
                {
                    stran123 += str4.Substring(j / 2, 1);
                }
                else
                {
                    num123++;
                    stran123 += str5.Substring(j - num123, 1);
                }
            }
            Pen p = pen;
            Pen p2 = pen2;
            float xp = 0f;
            float yp1 = 1f;
            // Start group of four 1-pixel lines at x=0 to 3: black, white, black, white.
            for (int i = 0; i < 4; i++)
            {
                if (i % 2 == 0)
                {
                    graphics.DrawLine(p, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                    xp = xp + x;
                }
                else
                {
                    graphics.DrawLine(p2, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                    xp = xp + x;
                }
            }
            int k = 0;
            // Even positions of stran123 come from str4 and are drawn black, odd ones come from
            // str5 and are drawn white; a '1' takes two pixels and a '0' one. For "12" the digits
            // span x=4 to 17.
            foreach (char c in stran123)//画图
            {
                if (k % 2 == 0)
                {
                    if (c == '0')
                    {
                        graphics.DrawLine(p, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                        xp = xp + x;
                    }
                    else if (c == '1')
                    {
                        graphics.DrawLine(p, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                        xp = xp + x;
                        graphics.DrawLine(p, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                        xp = xp + x;
                    }

                }
                else
                {
                    if (c == '0')
                    {
                        graphics.DrawLine(p2, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                        xp = xp + x;
                    }
                    else if (c == '1')
                    {
                        graphics.DrawLine(p2, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                        xp = xp + x;
                        graphics.DrawLine(p2, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                        xp = xp + x;
                    }
                }
                k++;
            }
            // End group: black, black, white, black, so "12" ends at x=21 and the whole code is 22
            // pixels wide.
            for (int i = 0; i < 4; i++)
            {
                if (!(i == 2))
                {
                    graphics.DrawLine(p, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                    xp = xp + x;
                }
                else
                {
                    graphics.DrawLine(p2, new PointF(xp, yp1), new PointF(xp, yp1 + h));
                    xp = xp + x;
                }
            }
            // The caption is drawn once at the left edge, two pixels below the 40-pixel bars.
            graphics.DrawString(s, new Font("宋体", 10), Brushes.Black, new PointF(0f, yp1 + h + 2));
            graphics.Dispose();//释放画图句柄
            string jpgfilename2 =
            Application.StartupPath + "\\11.jpg";
            image.Save(jpgfilename2);
            return jpgfilename2;
        }


        #endregion

        #region 打印相关函数
        /// <summary>
        /// Prints only when the dialog returns OK, and StandardPrintController prints without a
        /// progress window. If Print throws, OnEndPrint is called to end the job and the exception
        /// is not passed on.
        /// </summary>
        public void PrintBarCode()
        {
            printDialog.ShowHelp = true;
            printDialog.AllowSomePages = true;
            printDocument.PrintController = new StandardPrintController();
            if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    printDocument.Print();
                }
                catch
                {
                    printDocument.PrintController.OnEndPrint(printDocument, new PrintEventArgs());
                }
            }
        }
        /// <summary>
        /// The print dialog result is ignored: its settings apply to printDocument either way, and
        /// the preview then renders pages through printDocument_PrintPage.
        /// </summary>
        public void BarCodeShow()
        {
            printDialog.ShowDialog();
            printPreviewDialog.Document = printDocument;
            printPreviewDialog.ShowDialog();
        }
        #endregion

        #region 调用图片方法

        /// <summary>
        /// Runs once per page, and HasMorePages is never set, so output is one page. The image is
        /// read from disk each time, so get39 or get25 must have saved it first or FromFile throws.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)//打印句柄
        {
            Image image = Image.FromFile(Application.StartupPath + "\\11.jpg");
            // Copies the top-left 500×50 pixels of the 200×100 image into a 500×50 box at the page
            // origin, so columns past 200 are empty and only rows 0 to 49 appear, which hold the
            // bars at y=1 to 41.
            e.Graphics.DrawImage(image, new Rectangle(new Point(0, 0), new System.Drawing.Size(500, 50)), new RectangleF(new PointF(0f, 0f), new SizeF(500f, 50f)), GraphicsUnit.Pixel);
            // Disposing releases the file lock that Image.FromFile holds, so a later get39 or
            // get25 can overwrite 11.jpg.
            image.Dispose();//释放资源
        }
     
        #endregion
    }
}
