/*
 * Drives a dress-up screen with two grids of outfit cells built from the dress table: type 1
 * entries go in one grid and every other type in the other, with owned items sorted first.
 * Selecting a cell or cycling with a picker message posts "dress_on" and "face_name" through
 * cmessage_center. On a "dress_on" message, the class records the item in sys dress slots and
 * posts part, hide and animation messages. A locked cell opens a purchase dialog whose "ok" goes
 * through the Android activity outside the editor. Result codes come into getMsg, where the
 * success code records ownership, dresses the item and rebuilds the grids.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class vr_gui_ex : MonoBehaviour,IMessage 
{

	
	public GameObject m_sz_sub;
	public GameObject m_fx_sub;
	
	public GameObject m_sz_view;
	public GameObject m_fx_view;
	
	public GameObject m_gg_view;
	
	public GameObject m_select_diaolog_box;
	
	public GameObject m_single_diaolog_box;
	public GameObject m_gg_diaolog_box;
	public GameObject m_single_diaolog_text;
	
	public GameObject m_close_diaolog_box;
	public GameObject m_main;
	
	
	/// <summary>
	/// Index into m_sz of the highlighted cell; update_ui remaps it to that item's new position
	/// after resorting.
	/// </summary>
	private int m_sz_index;
	private int m_fx_index;
	
	/// <summary>
	/// Dress id most recently picked in select; dress() and the payment success path in getMsg both
	/// act on it, so a purchase applies to whichever locked cell opened the dialog.
	/// </summary>
	private int id;
	
	/// <summary>
	/// Cells built by update_ui in sorted order; each cell's name is its dress id, which select
	/// parses back.
	/// </summary>
	private List<GameObject> m_sz = new List<GameObject>();
	private List<GameObject> m_fx = new List<GameObject>();


	#region application 参数 必看 ↓
	public String goodsName = "解锁";
	public float price = 5.00f;   //价格 例如 5.00表示5元
	public String goodsDesc = "解锁时装";
	public String notifyUrl = String.Empty;
	#endregion 
     
    #region 下列额外参数可根据具体情况进行设置  非必须传入  (可选参数) 请查看api文档
    public string orderId;   			//第三方订单ID
    public String userId;    			//第三方用户Id 

	public string mprice;                                //魔豆兑换价格
	
	#endregion


	/// <summary>
	/// Cell positions filled in OnEnable, a grid of five columns 120 apart and two rows 180 apart;
	/// update_ui places cell i at entry i.
	/// </summary>
	private List<Vector3>  m_pos = new List<Vector3>();

	
	private string m_player_id;
	/// <summary>
	/// Assigned only outside the editor, in Start; the Android calls in getMsg and click use it.
	/// </summary>
	AndroidJavaObject javaObject;
	
	/// <summary>
	/// Cycle counters for body(), one each for dress types 1, 2 and 3, counting how far through the
	/// owned items of that type the cycling has gone.
	/// </summary>
	private int m_body_type = 0;
	private int m_hair_type = 0;
	private int m_hair_add_type = 0;
	
	
	void IMessage.net_message(s_net_message message)
	{
	}
	
	void IMessage.message(s_message message)
	{
		// Picker messages map to dress types: hair is 2, body is 1, hair add-on is 3.
		if(message.m_type == "select_hair")
		{
			body(2);
		}
		if(message.m_type == "select_body")
		{
		   body(1);
		}
		if(message.m_type == "select_hair_add")
		{
		   body(3);
		}
		// body and dress post this same message type; m_object[0] must hold the s_t_dress to wear.
		if(message.m_type == "dress_on")
		{
			
			s_t_dress tmp = message.m_object [0] as s_t_dress; 
			// Stores the id in sys dress_id by type: slot 0 for type 1, slot 1 for type 2, slot 2
			// for type 3, appending when only two slots exist. The loop repeats the same
			// assignment per element, so an empty dress_id stores nothing, and with two entries
			// the first pass appends and later passes overwrite slot 2.
			for(int i=0;i<sys._instance.dress_id.Count;i++)
			{
				if(tmp.type == 1)
					sys._instance.dress_id[0] = tmp.id;
				if(tmp.type == 2)
					sys._instance.dress_id[1] = tmp.id;
				if(tmp.type == 3)
				{
					if(sys._instance.dress_id.Count <= 2)
						sys._instance.dress_id.Add(tmp.id);
					else
						sys._instance.dress_id[2] = tmp.id;
				}
			}
			
			s_message mess1 = new s_message();
			mess1.m_type = "part";
			mess1.m_string.Add(tmp.res);
			cmessage_center._instance.add_message(mess1);
			
			s_message mess = new s_message();
			mess.m_type = "hide_dress";
			cmessage_center._instance.add_message(mess);
			
			
			// Both animation messages carry time 0.3 and fall back to "huan_yi" when the dress row
			// leaves its action field empty.
			s_message mess2 = new s_message();
			mess2.time = 0.3f;
			mess2.m_type = "action";
			if(tmp.action2 != string.Empty)
				mess2.m_string.Add(tmp.action2);
			else
				mess2.m_string.Add("huan_yi");
			
			cmessage_center._instance.add_message(mess2);
			
			mess2 = new s_message();
			mess2.time = 0.3f;
			mess2.m_type = "mm_xx";
			if(tmp.action1 != string.Empty)
				mess2.m_string.Add(tmp.action1);
			else
				mess2.m_string.Add("huan_yi");
			cmessage_center._instance.add_message(mess2);	
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		// Registers for cmessage_center messages; OnDestroy removes the registration.
		cmessage_center._instance.add_handle (this);      //消息注册
		sys._instance.play_mus("ts_zjm",true);
		// The gg view is shown only when m_review is zero or less.
		if(game_data._instance.m_review > 0)
			m_gg_view.SetActive(false);
		else
			m_gg_view.SetActive(true);
		
		// Outside the editor, merchant verification starts here; a result handed to MjVerification
		// goes to getMsg, where code 11000 continues to the login check.
		if(!Application.isEditor)
		{
			 AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
             javaObject = jc.GetStatic<AndroidJavaObject>("currentActivity");
			 javaObject.CallStatic("mjMerchantVerification", "YOUR_MERCHANT_ID", "YOUR_APP_ID","YOUR_APP_KEY" );
		}
	}
	
	
	
	
	/// <summary>
	/// The result callbacks hand their code to getMsg; the returned text is discarded.
	/// </summary>
	public void MjVerification(string result)
	{
		getMsg(result);
	}
	
	public  void MJLoginUid(string uid)
	{
		m_player_id = uid;
	}
	
	public  void MjPayCallback(string result)
	{
		getMsg(result);
	}
	
	
	
	/// <summary>
	/// Shows msg in the single-button dialog and closes the purchase dialog.
	/// </summary>
	private void single_message(string msg)
	{
		m_single_diaolog_text.GetComponent<UILabel>().text = msg;
		m_single_diaolog_box.SetActive(true);
		m_select_diaolog_box.SetActive(false);
	}
	
	/// <summary>
    /// 接收魔豆支付的返回值
    /// </summary>
    /// <param name="msg"></param>
    private string getMsg(string msg)
    {
        Debug.Log(msg);
        string ms = string.Empty;
        // Maps a result code to display text; codes not listed return an empty string. Only 11000,
        // 12000 and 12002 do more than log.
        switch (msg)
        {
            case "00000":
                ms = "网常";
                break;
            case "10000":
                ms = "登录成功";
                break;
            case "10001":
                ms = "用户未登录";
                break;
            case "11000":
                ms = "商户验证成功";
                javaObject.CallStatic<bool>("mjCheckLogin");
                break;
            case "11001":
                ms = "商户验证失败";
                break;
            case "11002":
                ms = "商户验证参数错误或请求过期";
                break;
            case "11003":
                ms = "商户未验证";
                break;
            case "12000":
                ms = "支付成功";
				// Success path: records ownership of id, passes it to sys.CreateOrOPenFile for
				// mm_dress.txt, wears it, then rebuilds the grids so its lock clears and it sorts
				// among owned items.
				sys._instance.have_dress_id.Add(id);
	            m_select_diaolog_box.SetActive(false);
				Debug.Log(Application.persistentDataPath);
                sys._instance.CreateOrOPenFile(Application.persistentDataPath,"mm_dress.txt",id.ToString());
				dress();
	            update_ui();
                break;
            case "12001":
                ms = "支付失败";
                break;
            case "12002":
                ms = "魔豆不足 请先充值魔豆";
				single_message(ms);
                break;
        }
        Debug.Log(ms);
        return ms;
    }
	
	
	void OnDestroy () 
	{
		cmessage_center._instance.remove_handle(this);
	}
	
	public void OnEnable()
	{
		// Entries are added on each enable without clearing first; update_ui reads positions only
		// by cell index.
		m_pos.Add(new Vector3(0,0,0));               //视图位置
		m_pos.Add(new Vector3(120,0,0));
		m_pos.Add(new Vector3(240,0,0));
		m_pos.Add(new Vector3(360,0,0));
		m_pos.Add(new Vector3(480,0,0));
		m_pos.Add(new Vector3(0,-180,0));
		m_pos.Add(new Vector3(120,-180,0));
		m_pos.Add(new Vector3(240,-180,0));
		m_pos.Add(new Vector3(360,-180,0));
		m_pos.Add(new Vector3(480,-180,0));
 		// Reset before update_ui, which reads sz_id[m_sz_index] as the previously selected item;
 		// afterwards the first cell of each grid is highlighted.
 		m_sz_index = 0;
		m_fx_index = 0;
		id = 0;
		update_ui();
		m_sz[0].transform.Find("select").gameObject.SetActive(true);
		m_fx[0].transform.Find("select").gameObject.SetActive(true);
	}
	
  /// <summary>
  /// Sort comparison for update_ui: owned ids come before unowned ones, and ids in the same group
  /// go in ascending order. With only 5 owned, comp(5, 3) is -1 so 5 leads; comp(7, 4) with neither
  /// owned is 1 so 4 precedes 7.
  /// </summary>
  public 	int comp(int id1,int id2)
	{
		if(have_id(id1))
		{
			if(!have_id(id2))
				return -1;
			else
			{
				if(id1 > id2)
					return 1;
				else if(id1 < id2)
					return -1;
				else if(id1 == id2)
					return 0;
			}
		}
		else
		{
				if(have_id(id2))
					return 1;
				else
				{
					if(id1 > id2)
						return 1;
					else if(id1 < id2)
						return -1;
					else if(id1 == id2)
						return 0;
				}
		}
		return 0;
	}
	
	/// <summary>
	/// Linear scan of sys have_dress_id; comp calls it twice per comparison.
	/// </summary>
	public bool have_id(int id)
	{
		for(int i=0;i<sys._instance.have_dress_id.Count;i++)
		{
			if( sys._instance.have_dress_id[i] == id)
				return true;
		}
			
		return false;
	}
	
	/// <summary>
	/// Steps to the next owned dress of the given type in dress-table order. The type's counter is
	/// incremented, and each owned match decrements a copy until it reaches zero. With owned hair
	/// rows A then B: counter 1 picks A, 2 picks B, and 3 runs past the end, so the counter resets
	/// to 0 and the recursive call picks A.
	/// </summary>
	void body(int type)
	{
		int id = 0;
		if(type == 1)
		{
		    m_body_type++;
			id = m_body_type;
		}
		else if(type == 2)
		{
		    m_hair_type++;
			id = m_hair_type;
		}
		else if(type == 3)
		{
		    m_hair_add_type++;
			id = m_hair_add_type;
		}
		 
		bool h = false;
		for(int i=0;i<game_data._instance.m_dbc_dress.get_y();i++)
		{
			int tmp_id = int.Parse(game_data._instance.m_dbc_dress.get(0,i));
			s_t_dress tmp = game_data._instance.get_t_dress(tmp_id);
			if(tmp.type == type)
            {
				if(have_id(tmp_id))
				{
				    h = true;
				    id--;
					if(id == 0)
					{
					  s_message mess = new s_message();
					  mess.m_type = "dress_on";
					  mess.m_object.Add(tmp);
					  cmessage_center._instance.add_message(mess);
					  
					  s_message mess1 = new s_message();
					  mess1.m_type = "face_name";
					  mess1.m_string.Add(tmp.action1);
					  cmessage_center._instance.add_message(mess1);
					  return;	
					}					
				}
			}
		}
		
		// With no owned item of the type, h stays false and nothing is posted; the counter keeps
		// its incremented value.
		if(h)
		{
			if(type == 1)
				m_body_type = 0;
			else if(type == 2)
				m_hair_type = 0;
			else if(type == 3)
				m_hair_add_type = 0;
			body(type);
		}
	}
	
	/// <summary>
	/// Rebuilds both grids from scratch: existing cells are removed and new ones are instantiated
	/// from the dress table.
	/// </summary>
	void update_ui()
	{
		sys._instance.remove_child(m_sz_view);
		sys._instance.remove_child(m_fx_view);	
		
		List<int> sz_id = new List<int>();
		List<int> fx_id = new List<int>();
		
		m_sz.Clear();
		m_fx.Clear();
		
		for(int i=0;i<game_data._instance.m_dbc_dress.get_y();i++)
		{
			int id = int.Parse(game_data._instance.m_dbc_dress.get(0,i));
			s_t_dress tmp = game_data._instance.get_t_dress(id);
			if(tmp.type == 1)
			{
			    sz_id.Add(id);
			}
			else
			{
				fx_id.Add(id);
			}
		}
		
			sz_id.Sort(comp);
			fx_id.Sort(comp);
		 // Captures the selected ids under the old indexes before the rebuild, so the highlight
		 // follows the same item after sorting moves it; both lists must be non-empty and the
		 // indexes in range. If index 2 held id 9 and buying 9 sorts it to 0, m_sz_index becomes
		 // 0.
		 int cur_sz_id = sz_id[m_sz_index];
			int cur_fx_id = fx_id[m_fx_index];
			
			for(int i=0;i<sz_id.Count;i++)
			{
				int id = sz_id[i];
				s_t_dress tmp = game_data._instance.get_t_dress(id);
			    GameObject obj = Instantiate(m_sz_sub)as GameObject;
				obj.transform.parent = m_sz_view.transform ;
				obj.transform.localScale = Vector3.one;
				obj.transform.localPosition = m_pos[i];
				obj.SetActive(true);
				// The cell and its lock child both send to this object; the prefab must contain
				// "lock", "name", "icon" and "select" children.
				obj.GetComponent<UIButtonMessage>().target = this.gameObject;
				obj.transform.FindChild("lock").GetComponent<UIButtonMessage>().target = this.gameObject;
				obj.transform.FindChild("name").gameObject.GetComponent<UILabel>().text = tmp.name;
				obj.transform.FindChild("icon").gameObject.GetComponent<UISprite>().spriteName = tmp.icon;
				obj.transform.FindChild("select").gameObject.SetActive(false);
				
				// Lock is hidden when the id is owned and shown otherwise; with an empty ownership
				// list the loop never runs and the lock keeps its prefab state.
				for(int j=0;j<sys._instance.have_dress_id.Count;j++)
				{
					if(id == sys._instance.have_dress_id[j])
				    {
						obj.transform.FindChild("lock").gameObject.SetActive(false);
						break;
					}
					else
						obj.transform.FindChild("lock").gameObject.SetActive(true);
				}
					
				if(id == cur_sz_id)
					m_sz_index = i;
				// The cell name is the dress id as text; select parses it back with int.Parse.
				obj.name = tmp.id.ToString();
				m_sz.Add(obj);
			}
			
			for(int i=0;i<fx_id.Count;i++)
			{
				int id = fx_id[i];
				s_t_dress tmp = game_data._instance.get_t_dress(id);
			    GameObject obj = Instantiate(m_fx_sub)as GameObject;
				obj.transform.parent = m_fx_view.transform ;
				obj.transform.localScale = Vector3.one;
				obj.transform.localPosition = m_pos[i];
				obj.SetActive(true);
				obj.GetComponent<UIButtonMessage>().target = this.gameObject;
				obj.transform.FindChild("lock").GetComponent<UIButtonMessage>().target = this.gameObject;
				obj.transform.FindChild("name").gameObject.GetComponent<UILabel>().text = tmp.name;
				obj.transform.FindChild("icon").gameObject.GetComponent<UISprite>().spriteName = tmp.icon;
				obj.transform.FindChild("select").gameObject.SetActive(false);
				for(int j=0;j<sys._instance.have_dress_id.Count;j++)
				{
					if(id == sys._instance.have_dress_id[j])
				    {
						obj.transform.FindChild("lock").gameObject.SetActive(false);
					    break;
					}
					else
						obj.transform.FindChild("lock").gameObject.SetActive(true);
				}
					
				if(id == cur_fx_id)
					m_fx_index = i;
				obj.name = tmp.id.ToString();
				m_fx.Add(obj);
			}
			m_sz[m_sz_index].transform.Find("select").gameObject.SetActive(true);
			m_fx[m_fx_index].transform.Find("select").gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Dispatches on the clicked object's name, mostly toggling which panel or dialog is visible;
	/// the close-confirm box is hidden first on every click.
	/// </summary>
	public void click(GameObject obj)
	{
		m_close_diaolog_box.SetActive(false);
		if(obj.transform.name == "body")
		{
			m_gg_diaolog_box.SetActive(false);
			m_fx_view.transform.parent.gameObject.SetActive(false);
			m_sz_view.transform.parent.gameObject.SetActive(true);
		}
		if(obj.transform.name == "head")
		{
			m_gg_diaolog_box.SetActive(false);
			m_sz_view.transform.parent.gameObject.SetActive(false);
			m_fx_view.transform.parent.gameObject.SetActive(true);
		}
		if(obj.transform.name == "wu1")
		{
			// Dance buttons post an mm_action message with the action name and hide all panels.
			s_message mess = new s_message();
			mess.m_type = "mm_action";
			mess.m_string.Add("wu");
			cmessage_center._instance.add_message(mess);
			m_fx_view.transform.parent.gameObject.SetActive(false);
			m_sz_view.transform.parent.gameObject.SetActive(false);
			m_gg_diaolog_box.SetActive(false);
		}
		if(obj.transform.name == "wu2")
		{
			 s_message mess = new s_message();
			mess.m_type = "mm_action";
			mess.m_string.Add("wu2");
			cmessage_center._instance.add_message(mess);
			m_fx_view.transform.parent.gameObject.SetActive(false);
			m_sz_view.transform.parent.gameObject.SetActive(false);
			m_gg_diaolog_box.SetActive(false);
		}
		if(obj.transform.name == "help")
		{
			m_gg_diaolog_box.SetActive(true);
			m_fx_view.transform.parent.gameObject.SetActive(false);
			m_sz_view.transform.parent.gameObject.SetActive(false);
		}
		if(obj.transform.name == "ok")
		{
			// Outside the editor, pays through the Android activity when logged in and asks for
			// login otherwise; in the editor, getMsg("12000") runs the success path directly on
			// the current id.
			if(!Application.isEditor)
			{
             	if(!javaObject.CallStatic<bool>("mjCheckLogin"))
             	{
               		javaObject.CallStatic("mjCallDoubleLogin");
             	}
             	else
             	{
                 	javaObject.CallStatic("mjPayModou", "50.00", "0");
             	}
			}		
			else
			{
				getMsg("12000");
			}
		
		
			m_select_diaolog_box.SetActive(false);
		}
		if(obj.transform.name == "close")
		{
			m_select_diaolog_box.SetActive(false);
		}
		if(obj.transform.name == "open_close_game")
		{
			m_close_diaolog_box.SetActive(true);  
		    m_fx_view.transform.parent.gameObject.SetActive(false);
			m_sz_view.transform.parent.gameObject.SetActive(false);
			m_gg_diaolog_box.SetActive(false);
		}
		if(obj.transform.name == "close_game")
		{
			Application.Quit() ;
		}
		if(obj.transform.name == "single_close")
		{
			m_single_diaolog_box.SetActive(false);
		}
		if(obj.transform.name == "gg_close")
		{
		  m_gg_diaolog_box.SetActive(false);
		}
		if(obj.transform.name == "sz")
		{
		  m_gg_diaolog_box.SetActive(true); 
		}
	}
	
	/// <summary>
	/// Posts dress_on and face_name for the current id; dress_on is the message type that
	/// IMessage.message turns into slot updates and animation messages.
	/// </summary>
	public void dress()
	{
		s_t_dress tmp = game_data._instance.get_t_dress(id);
		s_message mess = new s_message();
		mess.m_type = "dress_on";
		mess.m_object.Add(tmp);
		cmessage_center._instance.add_message(mess);
		
		s_message mess1 = new s_message();
		mess1.m_type = "face_name";
		mess1.m_string.Add(tmp.action1);
		cmessage_center._instance.add_message(mess1);
	}
	
	
	/// <summary>
	/// Handles a cell click, taking id from the cell's name. A locked cell opens the purchase
	/// dialog and returns, leaving id set for the ok branch of click.
	/// </summary>
	public void select(GameObject obj)
	{
		m_fx_view.transform.parent.gameObject.SetActive(false);
		m_sz_view.transform.parent.gameObject.SetActive(false);
		
		id = int.Parse(obj.transform.name);
		
		
		if(obj.transform.FindChild("lock").gameObject.activeSelf)
		{
			m_select_diaolog_box.SetActive(true);  
			return;
		}
		
		int sz = 0;
		int fx = 0;
		bool h = false;
		// Finds the clicked cell's index in each grid; update_ui places each table row in one
		// grid, so the other grid keeps its current index.
		for(int i=0;i<m_sz.Count;i++)
		{
			if(m_sz[i].name == obj.transform.name)
			{
				sz = i;
				h = true;
				break;
			}
		}
		
		if(!h)
			sz = m_sz_index;
		
		h = false;
		for(int i=0;i<m_fx.Count;i++)
		{
			if(m_fx[i].name == obj.transform.name)
			{
				fx = i;
				h = true;
				break;
			}
		}
		
		if(!h)
			fx = m_fx_index;
		
		// Clears the old highlight before setting the new one, so when sz equals m_sz_index the
		// cell stays highlighted.
		m_sz[m_sz_index].transform.Find("select").gameObject.SetActive(false);
		m_sz[sz].transform.Find("select").gameObject.SetActive(true);
		
		m_fx[m_fx_index].transform.Find("select").gameObject.SetActive(false);
		m_fx[fx].transform.Find("select").gameObject.SetActive(true);
		
		m_sz_index = sz;
		m_fx_index = fx;
				
		dress();		
	}
	
	void Update () 
	{
	}
}

struct s_anim
{
   private Vector2 pos;	
}
