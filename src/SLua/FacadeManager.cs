/*
 * Acts as the single entry point. A lazily created object, kept across scenes, owns the manager
 * components, the client config and the main Lua behaviour. Init must run once before the managers
 * are used, because their properties stay null until then. The message methods all wrap a name and
 * body in a Message and hand it to Controller.Instance, which finishes the command and the views
 * before the call returns.
 */
using System;
using UnityEngine;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

namespace SLua {
    /// <summary>
    /// Holds the managers, on one object that survives scene loads, and sends messages through
    /// the Controller.
    /// </summary>
    public class FacadeManager : MonoBehaviour {
        private static FacadeManager install;
        private ConfigParser clientConfig;

        /// <summary>Created on first access; Init adds the managers.</summary>
        public static FacadeManager Install {
            get {
                if (install == null) {
                    // The object is created only when none exists. DontDestroyOnLoad keeps it, and
                    // every component added to it, through scene loads.
                    GameObject go = new GameObject("FacadeManager");
                    DontDestroyOnLoad(go);
                    install = go.AddComponent<FacadeManager>();
                }
                return install;
            }
        }

        public NetworkManager Network { get; private set; }
        public ResourceManager Resource { get; private set; }
        public ThreadManager Thread { get; private set; }
        public DownloadManager Download { get; private set; }
        public AudioManager AudioManager { get; private set; }
        public LuaBehaviour MainLua { get; private set; }

        public void Init() {
            // Each call adds a new set of components. Calling Init twice leaves two of each, with
            // the properties pointing at the second set.
            Resource = gameObject.AddComponent<ResourceManager>();
            Thread = gameObject.AddComponent<ThreadManager>();
            Download = gameObject.AddComponent<DownloadManager>();
            AudioManager = gameObject.AddComponent<AudioManager>();
            Network = gameObject.AddComponent<NetworkManager>();
        }

        /// <summary>Read once from the config bundle.</summary>
        public ConfigParser GetClientConfig() {
            if (clientConfig == null) {
                // A null result is not cached, so the next call reads the config again.
                clientConfig = ConfigParser.Create(AppConst.ClientConfigName);
            }
            return clientConfig;
        }

        /// <summary>Runs the file in the main Lua behaviour, which then calls done.</summary>
        public LuaBehaviour DoMainLuaFile(string file, Action done) {
            if (MainLua == null) {
                // One LuaBehaviour is reused, so later calls run further files in the same
                // component and Lua state.
                MainLua = gameObject.AddComponent<LuaBehaviour>();
            }
            MainLua.DoFile(file, done);
            return MainLua;
        }

        public void RegisterCommand(string messageName, Type commandType) {
            Controller.Instance.RegisterCommand(messageName, commandType);
        }

        public void RemoveCommand(string messageName) {
            Controller.Instance.RemoveCommand(messageName);
        }

        public bool HasCommand(string messageName) {
            return Controller.Instance.HasCommand(messageName);
        }

        public void RegisterMultiCommand(Type commandType, params string[] commandNames) {
            foreach (string name in commandNames) {
                // Every name gets the same command type, replacing any type registered earlier for
                // that name.
                RegisterCommand(name, commandType);
            }
        }

        public void RemoveMultiCommand(params string[] commandNames) {
            foreach (string name in commandNames) {
                RemoveCommand(name);
            }
        }

        public void SendMessageCommand(string message, object body) {
            Controller.Instance.ExecuteCommand(new Message(message, body));
        }

        public void SendFindRoomCommand(string message, Room[] rooms) {
            // The rooms array becomes the message body unchanged; SendJoinRoomCommand does the
            // same with a single room.
            SendMessageCommand(message, rooms);
        }

        public void SendJoinRoomCommand(string message, SFSRoom room) {
            SendMessageCommand(message, room);
        }

        public void SendResponseCommand(string cmd, SFSObject data) {
            // All server responses share one message name. The Response carries the command name
            // and the data, so receivers tell them apart by cmd.
            SendMessageCommand(NotiConst.NETWORK_RESPONSE_DATA, new Response(cmd, data));
        }

        public void AddTestInfo(string info) {
            // Only writes the text to the Unity log.
            Debug.Log(info);
        }
    }
}
