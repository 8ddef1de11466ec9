/*
 * Base component for views that receive named notifications through the Controller singleton: a
 * subclass passes itself to RegisterMessage and RemoveMessage to subscribe or unsubscribe the
 * fixed name list. OnMessage routes three network notifications to overridable hooks, which do
 * nothing by default.
 */
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;

namespace SLua
{
	public class NotiObject : MonoBehaviour
	{
		protected void RegisterMessage (NotiObject view)
		{
			Controller.Instance.RegisterViewCommand (view, MessageList.ToArray ());
		}
		protected void RemoveMessage (NotiObject view) {
			Controller.Instance.RemoveViewCommand (view, MessageList.ToArray ());
		}

		/// <summary>
		/// Built fresh on each access, so register and remove always pass the same seventeen names.
		/// </summary>
		private static List<string> MessageList { get {
				List<string> list = new List<string> ();
				list.Add ("EXTRACT_RESOURCE_START");
				list.Add ("EXTRACT_RESOURCE");
				list.Add ("EXTRACT_RESOURCE_ENDED");
				list.Add ("UPDATE_RESOURCE_START");
				list.Add ("UPDATE_RESOURCE_COUNT");
				list.Add ("UPDATE_RESOURCE_ENDED");
				list.Add ("UPDATE_RESOURCE_FAILURE");
				list.Add ("DOWNLOAD_START");
				list.Add ("DOWNLOAD_PROGRESS");
				list.Add ("DOWNLOAD_ENDED");
				list.Add ("RESOURCE_BUNDLE_LOAD");
				list.Add ("NETWORK_CONNECT_START");
				list.Add ("NETWORK_CONNECT_LOST");
				list.Add ("NETWORK_CONNECT_ENDED");
				list.Add ("NETWORK_FIND_ROOM");
				list.Add ("NETWORK_JOIN_ROOM");
				list.Add ("NETWORK_RESPONSE_DATA");
				return list;
			}}

		/// <summary>
		/// Names other than the three handled here fall through with no effect; an override can
		/// call base to keep this routing.
		/// </summary>
		public virtual void OnMessage (Message message)
		{
			if (message.Name.Equals ("NETWORK_RESPONSE_DATA")) {
				// The body is cast directly, so a body that is not a Response throws
				// InvalidCastException.
				Response res = (Response)message.Body;
				OnResponse (res.cmd, res.data);
			} else if (message.Name.Equals ("NETWORK_FIND_ROOM")) {
				if (message.Body != null) {
					Room[] rooms0 = (Room[])message.Body;
					// Each Room is copied into a new SFSRoom array by a per-element cast, so the
					// hook gets the concrete type; an element of another type throws.
					SFSRoom[] rooms = new SFSRoom[rooms0.Length];
					for (int i = 0; i < rooms0.Length; i++)
						rooms [i] = (SFSRoom)rooms0 [i];
					OnFindRoom (rooms);
				} else
					OnFindRoom (null);
			} else if (message.Name.Equals ("NETWORK_JOIN_ROOM"))
				OnJoinRoom ((SFSRoom)message.Body);
		}

		protected virtual void OnResponse (string cmd, SFSObject data)
		{
			
		}

		protected virtual void OnFindRoom (SFSRoom[] rooms)
		{
			
		}

		protected virtual void OnJoinRoom (SFSRoom room)
		{
			
		}
	}
}
