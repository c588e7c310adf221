namespace torvaDex {
  struct Het { //hatteresseg param.
    public int db1;
    public int min1;
    public int max1;
    public int db2;
    public int min2;
    public int max2;
  }

  //enumerator-ok
  public enum cIni {
    Del=-1, //torlesre
    NapDb=5 //induln. napok szama
   ,KezdoOra=1
   ,Suly=1
   ,PerSuly=1
   ,PerIng=1
  }
  public enum cVer {
    Major=6
   ,Minor=1
   ,Revisio=5
  }
  public enum cOkt {
    Nem=0
   ,Igen=1
  }
  public enum cTip {
    Ok=0
   ,Ta=1
   ,Cs=2
   ,Ht=4
   ,He=5
  }
  public enum cKer {
    Nem=0
   ,Elso=1
   ,Utolso=2
   ,ElsoUtolso=3
   ,Kezdo=4
   ,Zaro=5
   ,Kozepen=6
  }
  public enum cElh {
    Nem=0
   ,Igen=1
   ,Fix=-2 //a -2 jelenti, hogy fixalt
  }
  /// <summary>
  /// Ora is used as an inclusive upper bound by the grid writers, which gives 17 period rows.
  /// </summary>
  public enum cMax {
    NapDb=12 //kiosztáshoz max. napok szama
   ,Ora=16   //kiosztasban a max oraszam
   ,Szam=32000
   ,NagySzam=64000
   ,SzamJegy=8
   ,Suly=600
   ,PerFix=250
   ,csDbMax=500
   ,stopDb=0
  }
  public enum cLan {
    Hu=0 //indulasnál beallitott nyelv: 0-hu 5000-ro
   ,Ro=5000
  }
  public enum cDralaria {
    Szabad=-1
   ,HeNo=-3
   ,Tilt=-4
   ,PerIn=-5
   ,PerOut=-6
  }
  public enum cRun {
    Fut=0
   ,Nyomkovet=1
   ,NemFut=2
  }
  public enum cTanKivTip {
    oraDbOraSuly=0
   ,oraSulyOraDb=1
   ,ElemSulyOraSuly=2
   ,OktHetSuly=3
  }

  /// <summary>
  /// Int constants for the places that take a name type or a print layout where an int is
  /// expected: tip follows cTip, prMit the prMitIr numbers of CPr.ExcelLetrehoz and ControlMindSet.
  /// </summary>
  public class CEnum {
    public class tip {
      public const int ok=(int)cTip.Ok;
      public const int ta=(int)cTip.Ta;
      public const int cs=(int)cTip.Cs;
      public const int ht=(int)cTip.Ht;
      public const int he=(int)cTip.He;
    }

    public class prMit {
      public const int prLap=0;
      public const int prSor=1;
      public const int prTan=2;
      public const int prFel=3;
      public const int prNev=4;
      public const int prKap=5;
      public const int prTilt=6;
      public const int prService=7;
    }
  }//class
}//namespace
