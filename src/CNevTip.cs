/*
 * Pairs a name type with its name: the constructor copies CAkt.kiTip into tip and takes nev from
 * the CAkt.ki field matching that cTip value.
 */
namespace torvaDex {
  public class CNevTip {
    public int tip;
    public string nev;

    public CNevTip() {
      nev="";
      tip=CAkt.kiTip;
      // A kiTip outside the five cTip values matches no case, so tip keeps that value and nev
      // stays empty.
      switch(tip) {
        case (int)cTip.Ok:
          tip=(int)cTip.Ok;
          nev=CAkt.kiOk;
          break;
        case (int)cTip.Ta:
          tip=(int)cTip.Ta;
          nev=CAkt.kiTa;
          break;
        case (int)cTip.Cs:
          tip=(int)cTip.Cs;
          nev=CAkt.kiCs;
          break;
        case (int)cTip.Ht:
          tip=(int)cTip.Ht;
          nev=CAkt.kiHt;
          break;
        case (int)cTip.He:
          tip=(int)cTip.He;
          nev=CAkt.kiHe;
          break;
      }//switch
    }
  }//class

}//namespace
