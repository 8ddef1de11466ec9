/*
 * Shuts the application down in stages. OnRealQuit spawns a dedicated object, and its Start
 * gathers the asset bundle manager and the facade's subsystem objects. A coroutine then destroys
 * them one per frame, and Update finally quits. The static flag stops OnRealQuit from spawning
 * another shutdown object once Start has run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ApplicationRealQuit : MonoBehaviour
{
		public static bool is_real_quit = false;

		bool need_quit_app = false;
		List<Object> destroyObjects = new List<Object> ();

		public static void OnRealQuit ()
		{
				if (is_real_quit) {
						return;
				}
				GameObject objQuit = new GameObject ("Application Real Quit");
				objQuit.AddComponent<ApplicationRealQuit> ();
		}

		// Use this for initialization
		void Start ()
		{
				if (AssetBundleManager.Install != null)
						destroyObjects.Add (AssetBundleManager.Install.gameObject);
				if (SLua.FacadeManager.Install != null) {
						destroyObjects.Add (SLua.FacadeManager.Install.MainLua);
						destroyObjects.Add (SLua.FacadeManager.Install.Thread);
						destroyObjects.Add (SLua.FacadeManager.Install.Resource);
						destroyObjects.Add (SLua.FacadeManager.Install.AudioManager);
						destroyObjects.Add (SLua.FacadeManager.Install.Download);
						destroyObjects.Add (SLua.FacadeManager.Install.Network);
						destroyObjects.Add (SLua.FacadeManager.Install);
				}
				is_real_quit = true;
				StartCoroutine (DeleteAllObjects ());
		}

		// Update is called once per frame
		void Update ()
		{
				if (need_quit_app) {
						need_quit_app = false;
						// Outside the editor, console platforms end the process outright; every
						// other case goes through Application.Quit.
						if (!Application.isEditor && Application.isConsolePlatform) {
								System.Diagnostics.Process.GetCurrentProcess ().Kill ();
						} else {
								Application.Quit ();
						}
				}
		}

		IEnumerator DeleteAllObjects ()
		{
				// Each Destroy is followed by a wait for the end of a frame, so the objects go one
				// per frame in list order, with the facade last. Only after one more frame does
				// Update get the quit request.
				yield return new WaitForEndOfFrame ();
				foreach (var go in destroyObjects) {
						Destroy (go);
						yield return new WaitForEndOfFrame ();
				}
				yield return new WaitForEndOfFrame ();
				need_quit_app = true;
		}
}
