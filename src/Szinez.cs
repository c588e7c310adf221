/*
 * MyGridColumn makes DataGridTextBoxColumn's protected Paint callable from outside, and the Szinez
 * Paint handler uses it to redraw the cell at row 2, column 3 of a DataGrid bound to a CDb.dsDB
 * table, in blue on yellow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace torvaDex
  {
  public class MyGridColumn : DataGridTextBoxColumn
   {
    public void PaintCol(Graphics g, Rectangle cellRect, CurrencyManager cm,
       int rowNum, Brush bBrush, Brush fBrush, bool isVisible) {
   this.Paint(g, cellRect, cm, rowNum, bBrush, fBrush, isVisible);
}
    }

  public class Szinez
    {
    public Szinez ()
      {
      }

    public void gridRTan_Paint (Object sender, PaintEventArgs e)
      {
      DataGrid grid = (DataGrid) (sender);

      DataGridTableStyle ts = grid.TableStyles [0];
      CurrencyManager cm = (CurrencyManager) grid.BindingContext [CDb.dsDB.Tables [ts.MappingName]];
      Rectangle rect = grid.GetCellBounds (2,3);
      // The cast needs column style 3 to be a MyGridColumn; otherwise it throws
      // InvalidCastException.
      MyGridColumn gc = (MyGridColumn) ts.GridColumnStyles [3];
      Graphics g = grid.CreateGraphics ();
      Brush bBlue = new SolidBrush (Color.Blue);
      Brush bYellow = new SolidBrush (Color.Yellow);
      gc.PaintCol (g, rect, cm, 2, bYellow, bBlue, false);
      bYellow.Dispose ();
      bBlue.Dispose ();
      g.Dispose ();
      }
    }
  }
