/*
 * Runs a dress selection screen. update_ui builds two lists of dress rows from the dress table,
 * with type 1 entries in m_sz and all other types in m_fx, and sorts owned ids first. Clicking a
 * row or cycling with the select_* messages posts "dress_on" and "face_name" to the message
 * center. This class also handles "dress_on" itself by recording the choice and queueing part and
 * animation messages. Status codes from the Java side all pass through getMsg, where a payment
 * success unlocks the pending id. Unity calls OnEnable, which builds the lists, before Start
 * registers the handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class vr_gui : MonoBehaviour, IMessage {

	public GameObject m_sz_sub;
	public GameObject m_fx_sub;
	public GameObject m_vr;
	public GameObject m_ui;
	public GameObject m_shizhuang;
	public GameObject m_sz_view;
	public GameObject m_fx_view;
	public GameObject m_gg_view;
	public GameObject m_select_diaolog_box;
	public GameObject m_single_diaolog_box;
	public GameObject m_gg_diaolog_box;
	public GameObject m_single_diaolog_text;
	public GameObject m_vr_cam;
	public GameObject m_cam;

	/// <summary>
	/// Positions of the highlighted rows in m_sz and m_fx; update_ui keeps them pointing at the
	/// same dress id after re-sorting.
	/// </summary>
	int m_sz_index;
	int m_fx_index;
	/// <summary>
	/// Dress id waiting to be bought: set when a "lock" row is clicked and unlocked when the
	/// payment code "12000" arrives.
	/// </summary>
	int id;

	/// <summary>
	/// Rotation counters for body(): each one counts how many owned items of its type have been
	/// stepped through.
	/// </summary>
	int m_body_type;
	int m_hair_type;
	int m_hair_add_type;

	string m_player_id;

	AndroidJavaObject javaObject;

	List<GameObject> m_sz = new List<GameObject>();
	List<GameObject> m_fx = new List<GameObject>();
	
	public string goodsName = "解锁";
	public float price = 5.0f;
	public string goodsDesc = "解锁时装";
	public string notifyUrl = string.Empty;
	public string orderId;
	public string userId;
	public string mprice;

	void IMessage.net_message(s_net_message message) {
	
	}

	void IMessage.message(s_message message) {
		if (message.m_type == "select_hair")
			body (2);
		if (message.m_type == "select_body")
			body (1);
		if (message.m_type == "select_hair_add")
			body (3);
		if (message.m_type == "dress_on") {
			// Each type goes into a fixed slot: type 1 into slot 0, type 2 into slot 1 and type 3
			// into slot 2, which is appended when the list has two or fewer entries. All writes
			// happen inside the loop, so nothing is recorded when dress_id is empty.
			s_t_dress t = message.m_object [0] as s_t_dress;
			for (int i = 0; i < sys._instance.dress_id.Count; i++) {
				if (t.type == 1) {
					sys._instance.dress_id [0] = t.id;
				}
				if (t.type == 2) {
					sys._instance.dress_id [1] = t.id;
				}
				if (t.type == 3) {
					if (sys._instance.dress_id.Count <= 2) {
						sys._instance.dress_id.Add (t.id);
					} else {
						sys._instance.dress_id [2] = t.id;
					}
				}
			}
			s_message m = new s_message ();
			m.m_type = "part";
			m.m_string.Add(t.res);
			cmessage_center._instance.add_message (m);
			s_message m1 = new s_message ();
			m1.m_type = "hide_dress";
			cmessage_center._instance.add_message (m1);
			// The action and mm_xx messages carry time 0.3. Each uses the dress's own animation
			// name and falls back to "huan_yi" when that name is empty.
			s_message m2 = new s_message ();
			m2.time = 0.3f;
			m2.m_type = "action";
			if(t.action2 != string.Empty){
				m2.m_string.Add(t.action2);
			}else{
				m2.m_string.Add("huan_yi");
			}
			cmessage_center._instance.add_message (m2);
			s_message m3 = new s_message ();
			m3.time = 0.3f;
			m3.m_type = "mm_xx";
			if(t.action1 != string.Empty){
				m3.m_string.Add(t.action1);
			}else{
				m3.m_string.Add("huan_yi");
			}
			cmessage_center._instance.add_message (m3);
		}
	}

	// Use this for initialization
	void Start () {
		cmessage_center._instance.add_handle (this);
		sys._instance.play_mus ("ts_zjm", true);
		// A positive m_review hides m_gg_view; zero or less shows it.
		if (game_data._instance.m_review > 0) {
			m_gg_view.SetActive (false);
		} else {
			m_gg_view.SetActive (true);
		}

		// In the editor there is no Android activity, so javaObject stays unset there and no
		// verification request is made.
		if(!Application.isEditor)
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			javaObject = jc.GetStatic<AndroidJavaObject>("currentActivity");
			javaObject.CallStatic("mjMerchantVerification", "YOUR_MERCHANT_ID", 
			                      "YOUR_APP_ID","YOUR_APP_KEY"); 
			MojingSDK.Unity_ResetTracker();
		}
	}

	public void MjVerification(string result)
	{
		getMsg (result);
	}

	public void MJLoginUid(string uid)
	{
		m_player_id = uid;
	}

	public void MjPayCallback(string result)
	{
		getMsg (result);
	}

	void single_message(string msg)
	{
		m_single_diaolog_text.GetComponent<UILabel> ().text = msg;
		m_single_diaolog_box.SetActive (true);
		m_select_diaolog_box.SetActive (false);
	}

	/// <summary>
	/// Turns a status code into display text and also applies its side effects. "11000" starts a
	/// single login if mjCheckLogin reports no login. "12000" marks the pending id as owned, writes
	/// it to mm_dress.txt and rebuilds the lists. "12002" shows the single-button dialog. An
	/// unknown code returns an empty string.
	/// </summary>
	string getMsg(string msg){
		Debug.Log (msg);
		string ms = string.Empty;
		if (msg == "00000") {
			ms = "网常";
		} else if (msg == "10000") {
			ms = "登录成功";
		} else if (msg == "10001") {
			ms = "用户未登录";
		} else if (msg == "11000") {
			ms = "商户验证成功";
			if(!javaObject.CallStatic<bool>("mjCheckLogin"))
			{
				javaObject.CallStatic("mjCallSingleLogin");
			}
		} else if (msg == "11001") {
			ms = "商户验证失败";
		} else if (msg == "11002") {
			ms = "商户验证参数错误或请求过期";
		} else if (msg == "11003") {
			ms = "商户未验证";
		} else if (msg == "12000") {
			ms = "支付成功";
			sys._instance.have_dress_id.Add(id);
			m_select_diaolog_box.SetActive(false);
			Debug.Log(Application.persistentDataPath);
			sys._instance.CreateOrOPenFile(Application.persistentDataPath, "mm_dress.txt", id.ToString());
			update_ui();
		} else if (msg == "12001") {
			ms = "支付失败";
		} else if (msg == "12002") {
			ms = "魔豆不足 请先充值魔豆";
			single_message(ms);
		}
		
		
		Debug.Log (ms);
		return ms;
    }
	
	void OnDestroy(){
		cmessage_center._instance.remove_handle (this);
	}

	/// <summary>
	/// Resets to the first row of each list before rebuilding, so update_ui reads sz_id[0] and
	/// fx_id[0] as the current ids. Both lists must hold at least one dress.
	/// </summary>
	public void OnEnable () {
		m_sz_index = 0;
		m_fx_index = 0;
		id = 0;
		update_ui ();
		m_sz [0].transform.Find ("select").gameObject.SetActive (true);
		m_fx [0].transform.Find ("select").gameObject.SetActive (true);
	}

	/// <summary>
	/// Sort order: owned ids come before unowned ones, then ties are broken by ascending id. For
	/// example, with only 7 owned, the ids 3, 7, 5 sort to 7, 3, 5.
	/// </summary>
	public int comp(int id1, int id2){
		if(have_id(id1) && !have_id(id2)){
			return -1;
		}
		if(!have_id(id1) && have_id(id2)){
			return 1;
		}
		if (id1 > id2) {
			return 1;
		} else if(id1 < id2){
			return -1;
		} else{
			return 0;
		}
	}

	public bool have_id(int id){
		for (int i = 0; i < sys._instance.have_dress_id.Count; i++) {
			if(sys._instance.have_dress_id[i] == id){
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Steps through the owned dresses of one type, in table order. With owned type 2 ids A and B,
	/// the first call raises m_hair_type to 1 and picks A, and the second call picks B. On the
	/// third call m reaches 3 and the loop ends with m still 1, so the counter resets and the
	/// recursion picks A. If no owned item of the type exists, b stays false and nothing happens.
	/// </summary>
	void body(int type){
		int m = 0;
		if (type == 1) {
			++m_body_type;
			m = m_body_type;
		} else if (type == 2) {
			++m_hair_type;
			m = m_hair_type;
		} else if (type == 3) {
			++m_hair_add_type;
			m = m_hair_add_type;
		}
		bool b = false;
		for (int i = 0; i < game_data._instance.m_dbc_dress.get_y(); i++) {
			int id = int.Parse(game_data._instance.m_dbc_dress.get(0, i));
			s_t_dress t = game_data._instance.get_t_dress(id);
			if(t.type == type){
				if(have_id(id)){
					b = true;
					--m;
					if(m == 0){
						s_message m1 = new s_message();
						m1.m_type = "dress_on";
						m1.m_object.Add(t);
						cmessage_center._instance.add_message(m1);
						s_message m12 = new s_message();
						m12.m_type = "face_name";
						m12.m_string.Add(t.action1);
						cmessage_center._instance.add_message(m12);
						return;
					}
				}
			}
		}
		if (!b) {
			return;
		}
		if (type == 1) {
			m_body_type = 0;
		} else if (type == 2) {
			m_hair_type = 0;
		} else if(type == 3){
			m_hair_add_type = 0;
		}
		body (type);
	}

	void update_ui(){
		int count_sz = 0;
		int count_fx = 0;
		// Rebuilds from scratch: old rows are removed and the lists emptied, then every table
		// entry goes into one of the two id lists.
		sys._instance.remove_child (m_sz_view);
		sys._instance.remove_child (m_fx_view);
		List<int> sz_id = new List<int>();
		List<int> fx_id = new List<int>();
		m_sz.Clear ();
		m_fx.Clear ();
		for (int i = 0; i < game_data._instance.m_dbc_dress.get_y(); i++) {
			int id = int.Parse(game_data._instance.m_dbc_dress.get(0, i));
			s_t_dress t = game_data._instance.get_t_dress(id);
			if(t.type == 1){
				sz_id.Add(id);
			}else{
				fx_id.Add(id);
			}
		}
		sz_id.Sort (comp);
		fx_id.Sort (comp);
		// The current ids are read before the rows are rebuilt, so a re-sort after a purchase
		// moves the highlight along with its dress.
		int cur_sz_id = sz_id[m_sz_index];
		int cur_fx_id = fx_id[m_fx_index];
		for (int i = 0; i < sz_id.Count; i++) {
			int id = sz_id [i];
			s_t_dress t = game_data._instance.get_t_dress(id);
			GameObject obj = Object.Instantiate(m_sz_sub) as GameObject;
			obj.transform.parent = m_sz_view.transform;
			obj.transform.localScale = Vector3.one;
			// Rows stack downward 177 units apart, starting at y 186: the first three sit at 186,
			// 9 and -168.
			obj.transform.localPosition = new Vector3(-14, 186 - 177 * count_sz, 0);
			obj.SetActive(true);
			obj.transform.FindChild("name").gameObject.GetComponent<UILabel>().text = t.name;
			obj.transform.FindChild("icon").gameObject.GetComponent<UISprite>().spriteName = t.icon;
			obj.transform.FindChild("select").gameObject.SetActive(false);
			// The lock child is shown unless the id is found in have_dress_id.
			for(int j = 0; j < sys._instance.have_dress_id.Count; j++)
			{
				if(id == sys._instance.have_dress_id[j]){
					obj.transform.FindChild("lock").gameObject.SetActive(false);
					break;
				}
				else{
					obj.transform.FindChild("lock").gameObject.SetActive(true);
				}
			}
			if(id == cur_sz_id) {
				m_sz_index = i;
			}
			// Naming the row after its dress id lets click() and select() read the id back from
			// the object's name.
			obj.name = t.id.ToString();
			m_sz.Add(obj);
			count_sz++;
		}
		for (int i = 0; i < fx_id.Count; i++) {
			int id = fx_id[i];
			s_t_dress t = game_data._instance.get_t_dress(id);
			GameObject obj = Object.Instantiate(m_fx_sub) as GameObject;
			obj.transform.parent = m_fx_view.transform;
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = new Vector3(5, 186 - 177 * count_fx, 0);
			obj.SetActive(true);
			obj.transform.FindChild("name").gameObject.GetComponent<UILabel>().text = t.name;
			obj.transform.FindChild("icon").gameObject.GetComponent<UISprite>().spriteName = t.icon;
			obj.transform.FindChild("select").gameObject.SetActive(false);
			for(int j = 0; j < sys._instance.have_dress_id.Count; j++)
			{
				if(id == sys._instance.have_dress_id[j]){
					obj.transform.FindChild("lock").gameObject.SetActive(false);
					break;
				}
				else{
					obj.transform.FindChild("lock").gameObject.SetActive(true);
				}
			}
			if(id == cur_fx_id) {
				m_fx_index = i;
			}
			obj.name = t.id.ToString();
			m_fx.Add(obj);
			count_fx++;
		}
		m_sz [m_sz_index].transform.Find ("select").gameObject.SetActive (true);
		m_fx [m_fx_index].transform.Find ("select").gameObject.SetActive (true);
		m_shizhuang.SetActive (true);
	}
	
	/// <summary>
	/// Dispatches on the clicked object's name. The vr and show_vr buttons swap between the VR rig
	/// with its camera and the normal UI with its camera.
	/// </summary>
	public void click(GameObject obj){
		if (obj.transform.name == "vr") {
			m_vr.SetActive(false);
			m_ui.SetActive(true);
			m_cam.SetActive(true);
			m_vr_cam.SetActive(false);
		}
		if (obj.transform.name == "show_vr") {
			m_vr.SetActive(true);
			m_ui.SetActive(false);
			m_cam.SetActive(false);
			m_vr_cam.SetActive(true);
		}
		if (obj.transform.name == "lock") {
			// A lock icon's parent is a row named by its dress id.
			id = int.Parse(obj.transform.parent.name);
			m_select_diaolog_box.SetActive(true);
		}
		if (obj.transform.name == "ok") {
			Debug.Log("buy0");
			if(!Application.isEditor)
			{
				Debug.Log("buy1");
				// On a device this requests payment through Java, and the result reaches getMsg
				// through MjPayCallback. In the editor the success code is fed in directly.
				javaObject.CallStatic("mjPayModou", "50.00","0");
				Debug.Log("buy2");
			}
			else
			{
				getMsg("12000");
			}
		}
		if (obj.transform.name == "close") {
			m_select_diaolog_box.SetActive(false);
		}
		if (obj.transform.name == "single_close") {
			m_single_diaolog_box.SetActive(false);
		}
		if (obj.transform.name == "gg_close") {
			m_gg_diaolog_box.SetActive(false);
		}
		if (obj.transform.name == "sz") {
			m_gg_diaolog_box.SetActive(true);
		}
	}
	
	/// <summary>
	/// The clicked object's name is a dress id. The id is looked up in both lists, and a list that
	/// lacks it keeps its current highlight. The old highlights are cleared before the indices
	/// change, so exactly one row per list stays marked.
	/// </summary>
	public void select(GameObject obj){
		int id = int.Parse (obj.transform.name);
		int sz = 0; 
		int fx = 0;
		bool b = false;
		for (int i = 0; i < m_sz.Count; i++) {
			if(m_sz[i].name == obj.transform.name){
				sz = i;
				b = true;
				break;
			}
		}
		if (!b) {
			sz = m_sz_index;
		}
		b = false;
		for (int i = 0; i < m_fx.Count; i++) {
			if(m_fx[i].name == obj.transform.name){
				fx = i;
				b = true;
				break;
			}
		}
		if (!b) {
			fx = m_fx_index;
		}
		m_sz [m_sz_index].transform.Find ("select").gameObject.SetActive (false);
		m_sz [sz].transform.Find ("select").gameObject.SetActive (true);
		m_fx [m_fx_index].transform.Find ("select").gameObject.SetActive (false);
		m_fx [fx].transform.Find ("select").gameObject.SetActive (true);
		m_sz_index = sz;
		m_fx_index = fx;
		s_t_dress t = game_data._instance.get_t_dress (id);
		s_message m = new s_message ();
		m.m_type = "dress_on";
		m.m_object.Add (t);
		cmessage_center._instance.add_message (m);
		s_message m3 = new s_message ();
		m3.m_type = "face_name";
		m3.m_string.Add (t.action1);
		cmessage_center._instance.add_message (m3);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
