/*
 * Keeps an in-memory list of links in the static ArrayList collKap, each link holding an integer
 * id, a type code and owner and member name strings. New ids are one above the largest id in use.
 * KeziKapUj and KeziKapDel work on the owner and member currently selected in CAkt. If either is
 * missing, they show a message and return an empty string; otherwise they return a status text.
 * The rename and delete helpers keep links in line when a name changes, and KapGet returns an
 * owner's member names, sorted and without duplicates.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torvaDex {
  //-------------------------------------------------------------------------------------------------
  public class CKap {
    public int id=-1;
    public int tip=-1;
    public string owner="";
    public string member="";

    //-------------------------------------------------------------------------------------------------
    public CKap() {
    }

    public CKap(int pId, int pTip, string pOwner, string pMember) {
      id=pId;
      tip=pTip;
      owner=string.Copy(pOwner);
      member=string.Copy(pMember);
    }

    /// <summary>
    /// Adds the link without checking for duplicates and returns the new id, so callers such as
    /// KeziKapUj must search collKap first.
    /// </summary>
    public static int KapUj(int pTip, string pOwner, string pMember) {
      int vkId=KapIdUj();
      CKap vkUj=new CKap(vkId, pTip, pOwner, pMember);
      collKap.Add(vkUj);//elemek hozzaadasa
      return(vkId);
    }

    /// <summary>
    /// Removes only the first entry with this id and does nothing if none matches.
    /// </summary>
    public static void KapDel(int pId) {
      for(int i=0; i<collKap.Count; i++) {
        CKap vkVan=(CKap)collKap[i];
        if(vkVan.id==pId){
          collKap.RemoveAt(i);
          return;
        }
      }
    }

    public static void CollKapDel() {
      while(collKap.Count>0) {
        collKap.RemoveAt(0);
      }
    }

    /// <summary>
    /// Each removal restarts the scan from index 0 because RemoveAt shifts later items down, and
    /// the loop ends after a full pass finds no match.
    /// </summary>
    public static void CollKapTipDel(int pTip) {
      bool lMindet=true;
      while(lMindet) {//torles a reversed foreach-y helyett, mert az tul kacifantos ami kozben iterator mellett tudjak torolni
        lMindet=false;
        for(int i=0; i<collKap.Count; i++) {
          CKap ac=(CKap)collKap[i];
          if(ac.tip==pTip){
            CKap.KapDel(ac.id);

            lMindet=true;
            break;
          }
        }//for
      }//while
    }

    /// <summary>
    /// An empty result means a selection was missing or the link already existed, so a non-empty
    /// string is the only sign that a new link was added.
    /// </summary>
    public static string KeziKapUj(int pTip) {
      string s="";
      if(CAkt.kiOwner=="" || CAkt.kiOwner==null) {
        MessageBox.Show(CL.Get("0030")+" "+CL.Get("0082"), CL.Get("2402"));
        return(s);
      }//ha nincs owner kivalasztva
      if(CAkt.kiMember=="" || CAkt.kiMember==null) {
        MessageBox.Show(CL.Get("0030")+" "+CL.Get("0084"), CL.Get("2402"));
        return(s);
      }//ha nincs member kivalasztva
      bool lKapcsoltEUg=false;
      for(int i=0; i<collKap.Count; i++) {
        CKap vkVan=(CKap)collKap[i];
        if(vkVan.tip==pTip && vkVan.owner.Equals(CAkt.kiOwner) && vkVan.member.Equals(CAkt.kiMember)) {
          lKapcsoltEUg=true;
          break;
        }//van e ilyen kapcsolat
      }//for i
      if(!lKapcsoltEUg) {
        CKap.KapUj(pTip, CAkt.kiOwner, CAkt.kiMember);
        s=CAkt.kiOwner+": "+CAkt.kiMember+"  ["+CL.Get("2617")+": "+CL.Get("2400")+": "+CL.Get("1760")+"/"+CL.Get("1780")+"]";
      }//ha nem volt, akkor hozza ad
      return(s);
    }

    public static string KeziKapDel(int pTip) {
      string s="";
      if(CAkt.kiOwner=="" || CAkt.kiOwner==null) {
        MessageBox.Show(CL.Get("0030")+" "+CL.Get("0082"), CL.Get("2402"));
        return(s);
      }//ha nincs owner kivalasztva
      if(CAkt.kiMember=="" || CAkt.kiMember==null) {
        MessageBox.Show(CL.Get("0030")+" "+CL.Get("0084"), CL.Get("2402"));
        return(s);
      }//ha nincs member kivalasztva
      // Only the first matching link is removed, which is enough because KeziKapUj never adds a
      // second identical one.
      bool lTalalt=false;
      for(int i=0; i<collKap.Count; i++) {
        CKap vkVan=(CKap)collKap[i];
        if(vkVan.tip==pTip && vkVan.owner.Equals(CAkt.kiOwner) && vkVan.member.Equals(CAkt.kiMember)) {
          CKap.KapDel(vkVan.id);
          lTalalt=true;
          break;
        }//van e ilyen kapcsolat
      }//for i
      if(lTalalt) {
        // After the link goes, each COra.collOra entry whose ht equals the owner and whose he
        // equals the member has he cleared, so no entry still names the removed member.
        for(int i=0; i<COra.collOra.Count; i++) { //a beosztasokbol is torli a helysegedot
          COra or=(COra)COra.collOra[i];
          if(or.ht.Equals(CAkt.kiOwner) && or.he.Equals(CAkt.kiMember)){
            or.he="";
          }//ha asszisztalt a torlesre keruloben
        }//for i
        s=CAkt.kiOwner+": "+CAkt.kiMember+"  ["+CL.Get("2306")+": "+CL.Get("2400")+": "+CL.Get("1760")+"/"+CL.Get("1780")+"]";
      }//ha volt, akkor kitorli
      return(s);
    }

    /// <summary>
    /// pTip selects which side is renamed and any other value changes nothing; for example, with
    /// cTip.Ht every link owned by pNev becomes owned by pUjNev, whatever its own tip.
    /// </summary>
    public static void KapJavNevJavMiatt(int pTip, string pNev, string pUjNev) {//frissitjuk a nevet, nevmodositasnal
      for(int i=0; i<collKap.Count; i++){
        CKap vkVal=(CKap)collKap[i];
        if(pTip==(int)cTip.Ht && vkVal.owner.Equals(pNev)) vkVal.owner=string.Copy(pUjNev);
        if(pTip==(int)cTip.He && vkVal.member.Equals(pNev)) vkVal.member=string.Copy(pUjNev);
      }//for
    }

    /// <summary>
    /// Uses the same restart-after-delete loop as CollKapTipDel, and like the rename it matches
    /// links of every tip.
    /// </summary>
    public static void KapJavNevDelMiatt(int pTip, string pNev) {//ha torlik a nevet, akkor innen is
      bool lMindet=true;
      while(lMindet) {//torles a reversed foreach-y helyett, mert az tul kacifantos ami kozben iterator mellett tudjak torolni
        lMindet=false;
        for(int i=0; i<collKap.Count; i++) {
          CKap vkVal=(CKap)collKap[i];
          if(pTip==(int)cTip.Ht && vkVal.owner.Equals(pNev)){
            CKap.KapDel(vkVal.id);
            lMindet=true;
            break;
          }
          if(pTip==(int)cTip.He && vkVal.member.Equals(pNev)){
            CKap.KapDel(vkVal.id);
            lMindet=true;
            break;
          }
        }//for
      }//while
    }

    /// <summary>
    /// The SortedList is keyed by member name, so duplicates collapse and the names come out
    /// ordered; matching members "b", "a", "b" yield ["a", "b"].
    /// </summary>
    public static string[] KapGet(int pTip, string pOwner) {
      SortedList vslHova=new SortedList();
      int vkDarab=0;
      for(int i=0; i<collKap.Count; i++) {
        CKap vkVan=(CKap)collKap[i];
        if(vkVan.tip==pTip && vkVan.owner.Equals(pOwner)) {
          string s=string.Copy(vkVan.member);
          vslHova[s]=string.Copy(s);
          vkDarab++;
        }
      }//for
      int iM=0;
      string[] svNev=new string[vslHova.Count];
      foreach(DictionaryEntry de in vslHova) {
        svNev[iM]=(string)de.Value;
        iM++;
      }
      return(svNev);
    }

    //---------------------------------------------------------------------------------------------------------
    public static int KapIdUj() {
      int vErt=-1;
      int ee=-1;
      for(int i=0; i<collKap.Count; i++) {
        CKap ay=(CKap)collKap[i];
        ee=ay.id;
        if(ee>vErt) vErt=ee;
      }//for i
      return(vErt+1);
    }

    /// <summary>
    /// Shared by every static method here, and each read casts the stored object back to CKap.
    /// </summary>
    public static ArrayList collKap=new ArrayList();
  }//class

}//namespace
