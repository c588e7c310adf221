/*
 * Keeps a y/x position clamped to the timetable bounds and maps it to and from a DataGridView
 * cell, whose first column is skipped, so x = ColumnIndex - 1 and setting selects column x + 1.
 */
using System.Windows.Forms;

namespace torvaDex
  {
  public class CPnt
    { 
    public int y;
    public int x;
    
    public CPnt (int pY, int pX)
      { y = pY;
      x = pX;
      }
      
    public CPnt ()
      {}
      
    /// <summary>
    /// Clamps in place, y to 0..cMax.Ora inclusive and x to 0..CAkt.napDb-1; with x = 9 and napDb =
    /// 5, x becomes 4.
    /// </summary>
    public void Javit ()
      { if (this.y < 0) this.y = 0;
      if (this.y > (int)cMax.Ora) this.y = (int)cMax.Ora;
      if (this.x < 0) this.x = 0;
      if (this.x >= CAkt.napDb) this.x = CAkt.napDb - 1;
      }
      
    public static CPnt DralariaPntGet (DataGridView pGrid)
      {
      CPnt rPnt = new CPnt ();
      // A grid that has just got its handle under Mono has no current cell: the first cell then.
      if (pGrid.CurrentCell == null) { rPnt.Javit (); return rPnt; }
      
      rPnt.y = pGrid.CurrentCell.RowIndex;
      rPnt.x = pGrid.CurrentCell.ColumnIndex - 1;
      rPnt.Javit ();
      return rPnt;
      }
      
    public static void DralariaPntSet (DataGridView pGrid, CPnt pPnt)
      {
      pPnt.Javit ();
      pGrid.Rows[pPnt.y].Cells[pPnt.x + 1].Selected = true;
      }
   
      }
  }
