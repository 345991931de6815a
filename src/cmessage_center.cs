/*
 * Queues messages and, in Update, hands each one whose time has run out to every registered
 * handler. Update swaps in a new list first, so messages added during delivery wait for the next
 * pass. It also walks a copy of the handlers, skipping any removed mid-pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class s_message
{
	public string m_type;
	public List<string> m_string = new List<string>();
	public List<object> m_object = new List<object>();
	public float time;
}

public class s_net_message
{
}

public class cmessage_center : MonoBehaviour {

	public static cmessage_center _instance;

	List<IMessage> m_handles = new List<IMessage>();
	List<s_message> m_messages = new List<s_message>();

	void Awake () {
		_instance = this;
	}

	public void add_handle(IMessage handle){
		m_handles.Add (handle);
	}

	public void remove_handle(IMessage handle){
		m_handles.Remove (handle);
	}

	public void add_message(s_message message){
		m_messages.Add (message);
	}

	void Update () {
		List<s_message> messages = m_messages;
		m_messages = new List<s_message>();
		for (int i = 0; i < messages.Count; i++) {
			s_message message = messages [i];
			// With time 0.3 and frames of 0.25 then 0.1, about 0.05 remains after the first frame,
			// so the message is kept; the second frame sends it.
			message.time -= Time.deltaTime;
			if (message.time > 0) {
				m_messages.Add (message);
				continue;
			}
			foreach (IMessage handle in m_handles.ToArray()) {
				if (m_handles.Contains (handle)) {
					handle.message (message);
				}
			}
		}
	}
}
