/*
 * One entry in a science panel. OnChick stores str in the panel controller as the selected build
 * or prop entry, depending on the controller's Science value, then calls Open and refreshes that
 * path's view. Open acts only when sta is 1. It finds the book entry with Id str and, for Type 1,
 * checks the account level against TalentA. It then sets the matching AcctonBook state to 2, adds
 * Cn, restyles the icon and sets sta to 2. Last, it counts toward a type 4 guide step tied to this
 * entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class SciencePanelItem : MonoBehaviour {


	public Button End;
    public int  str;
	/// <summary>
	/// Open acts only when this is 1 and sets it to 2 after unlocking, so a second click neither
	/// unlocks again nor adds Cn twice.
	/// </summary>
	public int  sta;
    /// <summary>
    /// Amount added to the account's Cn on unlock; zero or negative adds nothing.
    /// </summary>
    public int Cn;
    // Use this for initialization
    void Start () {
		End = this.gameObject.GetComponent<Button>();
		End.onClick.AddListener(OnChick);
	}

    public void OnChick()
    {
        // Science 0 takes the isBuild and RefreshBuild path, and any other value the isProp path.
        // Open runs between storing the selection and refreshing, so the refresh sees the unlocked
        // state.
        if(UiManager._Instance.SciencePanelManager.SciencePanelctrl.Science == 0)
        {  
        	UiManager._Instance.SciencePanelManager.SciencePanelctrl.isBuild=str;
		  	Open();
        	UiManager._Instance.SciencePanelManager.SciencePanelctrl.RefreshBuild();
        	UiManager._Instance.SciencePanelManager.SciencePanelctrl.ReBuildShow();
        }
        else
        {
        	UiManager._Instance.SciencePanelManager.SciencePanelctrl.isProp=str;
		  	Open();
        	UiManager._Instance.SciencePanelManager.SciencePanelctrl.RefreshProp();
        	UiManager._Instance.SciencePanelManager.SciencePanelctrl.RePropShow();
        }
    }

    /// <summary>
    /// Runs half a second after a guide step completes, through Invoke by name; refreshes the diary
    /// and saves the account.
    /// </summary>
    public void GuideR()
    {
        UiManager._Instance.MainPanelManager.MainPanelctrl.DiaryR();
        Tools.UpdateAccount(DataManager._Instance.Curret);
        CancelInvoke("GuideR");
    }

	public void Open(){
		// Any sta other than 1 leaves everything unchanged.
		if(sta==1){
			for (int i = 0; i < DataManager._Instance.book.Count; i++)
			{
				// Only the first book entry with Id str is used. Every branch below returns,
				// except when its Type is neither 1 nor 2, in which case the search goes on.
				if (DataManager._Instance.book[i].Id == str)
				{
					if(DataManager._Instance.book[i].Type==1){//建筑科技


						// A level below TalentA returns with nothing changed, so sta stays 1 and a
						// later click can retry.
						if(UiManager._Instance.playerdata.AcctonArchive[0].LV>=DataManager._Instance.book[i].TalentA){
							
							for (int m = 0; m < UiManager._Instance.playerdata.AcctonBook.Count; m++)
							{
								if (UiManager._Instance.playerdata.AcctonBook[m].Id == str)
								{
									// State 2 marks this book as unlocked in the player's data.
									UiManager._Instance.playerdata.AcctonBook[m].state = 2;
                                    if (Cn>0)
                                    {
                                        UiManager._Instance.playerdata.AcctonArchive[0].Cn = UiManager._Instance.playerdata.AcctonArchive[0].Cn + Cn;
                                    }
                                    
                                    // Restores the icon's default colour and material and hides
                                    // the overlay image and its text.
                                    this.gameObject.transform.Find("Icon").GetComponent<Image>().color = Color.white;
									this.gameObject.transform.Find("Icon").GetComponent<Image>().material=null;
									this.gameObject.transform.Find("Image").GetComponent<Image>().color = Color.clear;
									this.gameObject.transform.Find("Image/Text").GetComponent<Text>().text = null;
									sta=2;
                                    // Only the guide entry for the current GuideId is checked. A
                                    // type 4 step whose ObjId is this book gets one count, and the
                                    // tip text is rewritten as the step text plus [count/target],
                                    // for example [1/3].
                                    for (int a = 0; a < DataManager._Instance.guide.Count; a++)
                                    {
                                        if (DataManager._Instance.guide[a].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
                                        {
                                            if (DataManager._Instance.guide[a].Type == 4 && UiManager._Instance.playerdata.AcctonBook[m].Id == DataManager._Instance.guide[a].ObjId)
                                            {
                                                UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = UiManager._Instance.playerdata.AcctonArchive[0].GuidePar + 1;
                                                UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[a].TaTX)+"["+ UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString()+"/"+ DataManager._Instance.guide[a].Par.ToString()+"]";
                                                // At the target the count resets and the step is
                                                // reported complete. GuideId then advances, the next
                                                // step is reported begun, and GuideR is queued for
                                                // half a second later.
                                                if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[a].Par)
                                                {
                                                    Tools.HinPanel(Tools.StrHin(619));
                                                    UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
                                                    TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
                                                    UiManager._Instance.playerdata.AcctonArchive[0].GuideId = UiManager._Instance.playerdata.AcctonArchive[0].GuideId + 1;
                                                    TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
                                                    base.Invoke("GuideR", 0.5f);
                                                }
                                            }
                                            return;
                                        }
                                    }
                                    return;
								}
							}
							// Reached when no AcctonBook entry has this Id; nothing changes and
							// sta stays 1.
							return;
						}else{
							return;
						}
					}else if(DataManager._Instance.book[i].Type==2){//物品科技
						// Item entries skip the level check but otherwise repeat the building
						// path.
						for (int m = 0; m < UiManager._Instance.playerdata.AcctonBook.Count; m++)
						{
							if (UiManager._Instance.playerdata.AcctonBook[m].Id == str)
							{
								UiManager._Instance.playerdata.AcctonBook[m].state = 2;
                                if (Cn > 0)
                                {
                                    UiManager._Instance.playerdata.AcctonArchive[0].Cn = UiManager._Instance.playerdata.AcctonArchive[0].Cn + Cn;
                                }
                                this.gameObject.transform.Find("Icon").GetComponent<Image>().color = Color.white;
                                this.gameObject.transform.Find("Icon").GetComponent<Image>().material = null;
								this.gameObject.transform.Find("Image").GetComponent<Image>().color = Color.clear;
								this.gameObject.transform.Find("Image/Text").GetComponent<Text>().text = null;
								sta=2;

                                for (int a = 0; a < DataManager._Instance.guide.Count; a++)
                                {
                                    if (DataManager._Instance.guide[a].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
                                    {
                                        if (DataManager._Instance.guide[a].Type == 4&& UiManager._Instance.playerdata.AcctonBook[m].Id == DataManager._Instance.guide[a].ObjId)
                                        {
                                            UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = UiManager._Instance.playerdata.AcctonArchive[0].GuidePar + 1;
                                            UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[a].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[a].Par.ToString() + "]";
                                            if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[a].Par)
                                            {
												Tools.HinPanel(Tools.StrHin(619));
												UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
                                                TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
                                                UiManager._Instance.playerdata.AcctonArchive[0].GuideId = UiManager._Instance.playerdata.AcctonArchive[0].GuideId + 1;
                                                TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
                                                base.Invoke("GuideR", 0.5f);
                                            }
                                        }
                                        return;
                                    }
                                }
							   return;
							}
						}
						// As on the building path, a missing AcctonBook entry leaves everything
						// unchanged.
						return;
					}
				}
			}
		}
	}
}
