/*
 * Represents one named group drawn as a GroupBox that holds its RecDom labels and their RecUsel
 * buttons. InitRayon fills the code and name from a DataTable row, InitGroupBox creates the box,
 * and ReCalc places it and its contents. Both layout methods take the caller's begin and end
 * coordinates by ref and move them on for the next group. The BWork flags on RecDom and RecUsel
 * decide which entries ReCalc places.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace OPCClient.LibUtil
{
    public class RecRayon
    {
        public int RCode;
        public int DCount;
        public string RName;

        public RecDom[] MDom;

        public GroupBox GrB;

        public bool BWork;


        public void Dispose()
        {
            // The loop uses DCount, not MDom.Length, so DCount must not exceed the array length.
            // Every RecDom and GrB must also exist already.
            for (int ii = 0; ii < DCount; ii++)
            {
                MDom[ii].Dispose();
            }
            GrB.Dispose();
        }

        public void InitRayon(DataTable pTRayon, int iStreet)
        {
            // RayonCode must hold a boxed int. A DBNull or any other numeric type makes this
            // unboxing cast throw.
            RCode = (int)pTRayon.Rows[iStreet]["RayonCode"];
            Object Obj = pTRayon.Rows[iStreet]["RayonName"];
            if (!System.Convert.IsDBNull(Obj))
            {
                RName = (String)Obj;
            }
            else
            {
                // A DBNull name becomes a fixed placeholder text, so RName is never null after
                // this call.
                RName = "Пусто";
            }
        }

        public void InitGroupBox(ref int rxb, ref int ryb, ref int rxe, ref int rye)
        {
            GrB = new GroupBox();
            GrB.Text = RName;
            GrB.Font = new Font(GrB.Font.FontFamily, 10, GrB.Font.Style | FontStyle.Bold);
            GrB.ForeColor = Color.Navy;
            GrB.Left = rxb;
            GrB.Top = ryb;
            GrB.Width = rxe - rxb;
            // A span under 150 px is replaced by a name-based width, then raised to at least 100
            // px, and rxe follows the new width. For example, a 5-character name gives 70, which
            // becomes 100; a 15-character name gives 170.
            if (GrB.Width < 150)
            {
                GrB.Width = RName.Length * 10 + 20;
                rxe = rxb + GrB.Width;
            }
            if (GrB.Width < 100)
            {
                GrB.Width = 100;
                rxe = rxb + GrB.Width;
            }
            GrB.Height = 55;
            GrB.BackColor = SystemColors.Control;
        }



        /// <summary>
        /// The box is laid out only when its end reaches the parent's right edge. Otherwise only
        /// rxb moves to 10 px past rxe and the box stays where it is. GrB must already have a
        /// parent.
        /// </summary>
        public void ReCalc(ref int rxb, ref int ryb, ref int rxe, ref int rye)
        {
            int MAXRXE = -1000;
            if (rxe >= GrB.Parent.Width)
            {
                // A box that is not already at the left margin wraps to x 10 on a row 60 px lower.
                if (rxb > 10)
                {
                    ryb = ryb + 60;
                    rxb = 10;
                }

                GrB.Left = rxb;
                GrB.Top = ryb;

                int i, j;
                int rxd = rxb + 10;
                int ryd = ryb + 12;

                for (i = 0; i < MDom.Length; i++)
                {
                    if (MDom[i].BWork)
                    {
                        MDom[i].ReCalc(ref rxd, ref ryd);
                        // Working buttons follow their RecDom label at 40 px and then every 45 px,
                        // and MAXRXE keeps the largest resulting x. For example, a label at 20
                        // places buttons at 60 and 105, rx ends at 150, MAXRXE becomes 150 and the
                        // next label starts at 155. A RecDom whose BWork is false is not moved.
                        int rx = rxd + 40;
                        int ry = ryd;
                        for (j = 0; j < MDom[i].MUsel.Length; j++)
                        {
                            if (MDom[i].MUsel[j].BWork)
                            {
                                MDom[i].MUsel[j].ReCalc(ref rx, ref ry);
                                rx = rx + 45;
                                if (rx > MAXRXE) MAXRXE = rx;
                            }
                        }
                        rxd = rx + 5;
                    }
                }
                rxb = rxb + GrB.Width + 10;
                // The height covers the last row reached plus 45 px. With no working button MAXRXE
                // stays -1000, so the name-based width rule below applies.
                GrB.Height = ryd - GrB.Top + 45;
                GrB.Width = MAXRXE;
                if (GrB.Width < 150)
                {
                    GrB.Width = RName.Length * 10 + 20;
                    rxe = rxb + GrB.Width;
                }
                if (GrB.Width < 100)
                {
                    GrB.Width = 100;
                    rxe = rxb + GrB.Width;
                }
                // ryb advances by the height beyond 57 px; for example, a box 117 px tall moves it
                // down by 60.
                ryb = ryb + (GrB.Height - 57);
            }
            else
            {
                rxb = rxe + 10;
            }
        }
    }
}
