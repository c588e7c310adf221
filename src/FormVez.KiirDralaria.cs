/*
 * Copies two grids from CAkt, indexed by hour and day, into the dgvRTan and dgvRSta DataGridViews.
 * Column 0 gets the row index and columns 1 through napDb get the day values, so rows 0 through
 * cMax.Ora and napDb+1 columns must already exist.
 */
using System.Windows.Forms;

namespace torvaDex {
  public partial class FormVez : System.Windows.Forms.Form {

    //=================================================================================================
    public void KiirRTan(){
      for(int i=0; i<=(int)cMax.Ora; i++){
        dgvRTan.Rows[i].Cells[0].Value=i.ToString();
        for(int j=0; j<CAkt.napDb; j++){
          dgvRTan.Rows[i].Cells[j+1].Value=CAkt.dralariaTan[i,j];
        }//for j
      }//for i
    }

    //-------------------------------------------------------------------------------------------------
    public void KiirRSta(){
      for(int i=0; i<=(int)cMax.Ora; i++){
        dgvRSta.Rows[i].Cells[0].Value=i.ToString();
        for(int j=0; j<CAkt.napDb; j++){
          string s="";
          // Zero or negative counts show as blank; a positive count is padded to width 4, so 7
          // becomes "   7" followed by the CL.Get("1103") text.
          if(CAkt.dralariaSta[i,j]>0) s=CAkt.dralariaSta[i,j].ToString().PadLeft(4)+" "+CL.Get("1103");
          dgvRSta.Rows[i].Cells[j+1].Value=s;
        }//for j
      }//for i
    }

  }//class
}//namespace
