/*
 * Contract for handlers receiving network messages and general messages separately.
 */
using UnityEngine;

public interface IMessage
{
   void     net_message(s_net_message message);
   void     message(s_message message);
}
