/*
 * Maps each message name to one command type and to a list of listening views, then dispatches
 * messages to both. Registration and removal change the maps under one lock. ExecuteCommand reads
 * them under the same lock, takes copies, and runs the handlers after releasing it. For each
 * message a new command object runs first, then each view receives OnMessage in registration
 * order, all on the calling thread.
 */
using System;
using System.Collections.Generic;

namespace SLua {
    /// <summary>
    /// Runs messages: a new command of the type registered for the name executes each one, and
    /// every view registered for the name receives it. Download threads send messages too, so the
    /// tables are locked.
    /// </summary>
    public class Controller : IController {
        private static Controller instance;
        private readonly object syncRoot = new object();
        /// <summary>
        /// Holds one command type per name; registering again for the same name replaces the
        /// earlier type.
        /// </summary>
        private readonly Dictionary<string, Type> commandMap = new Dictionary<string, Type>();
        /// <summary>
        /// Holds the views for each name, each view at most once, in the order they registered.
        /// </summary>
        private readonly Dictionary<string, List<NotiObject>> viewMap = new Dictionary<string, List<NotiObject>>();

        public static Controller Instance {
            get {
                if (instance == null) {
                    instance = new Controller();
                }
                return instance;
            }
        }

        public void RegisterCommand(string messageName, Type commandType) {
            lock (syncRoot) {
                commandMap[messageName] = commandType;
            }
        }

        public void RegisterViewCommand(NotiObject view, string[] commandNames) {
            lock (syncRoot) {
                foreach (string name in commandNames) {
                    List<NotiObject> views;
                    // A name's list is created on its first registration and kept after its last
                    // view leaves.
                    if (!viewMap.TryGetValue(name, out views)) {
                        views = new List<NotiObject>();
                        viewMap.Add(name, views);
                    }
                    // A view registered twice for the same name still gets each message only once.
                    if (!views.Contains(view)) {
                        views.Add(view);
                    }
                }
            }
        }

        public void ExecuteCommand(Message message) {
            Type commandType;
            NotiObject[] views = null;
            lock (syncRoot) {
                commandMap.TryGetValue(message.Name, out commandType);
                List<NotiObject> list;
                if (viewMap.TryGetValue(message.Name, out list)) {
                    // The handlers work on a copy, so they can register or remove views for this
                    // name during dispatch without disturbing the loop. The lock is also not held
                    // while they run.
                    views = list.ToArray();
                }
            }
            // The command type must implement ICommand and have a public parameterless
            // constructor. Otherwise CreateInstance or the cast throws here, before any view is
            // told, and the exception goes to the caller.
            if (commandType != null) {
                ((ICommand)Activator.CreateInstance(commandType)).Execute(message);
            }
            if (views != null) {
                foreach (NotiObject view in views) {
                    // A destroyed view that never removed itself is skipped.
                    if (view != null) {
                        view.OnMessage(message);
                    }
                }
            }
        }

        public void RemoveCommand(string messageName) {
            lock (syncRoot) {
                commandMap.Remove(messageName);
            }
        }

        public void RemoveViewCommand(NotiObject view, string[] commandNames) {
            lock (syncRoot) {
                foreach (string name in commandNames) {
                    List<NotiObject> views;
                    if (viewMap.TryGetValue(name, out views)) {
                        // Removing a view that is not in the list does nothing, and the emptied
                        // list stays in the map.
                        views.Remove(view);
                    }
                }
            }
        }

        public bool HasCommand(string messageName) {
            lock (syncRoot) {
                // Only commands count, so a name with views but no command gives false.
                return commandMap.ContainsKey(messageName);
            }
        }
    }
}
