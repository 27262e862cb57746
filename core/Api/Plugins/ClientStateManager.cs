/*
 * Tracks the connected clients by code and stores for each one whether it is admitted under the
 * MaxClients limit. AddClient fixes a client's flag from the count at the time it is added.
 * CanExecute then answers from that flag for known clients, or from the current count for unknown
 * ones. RemoveClient frees a slot and admits waiting clients, so the flags are only accurate when
 * every add is matched by a remove.
 */
using System.Collections.Generic;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Logging;


namespace Taldetec.Api.Plugins
{

    public class ClientStateManager :IStateManager
    {
        public const int MAX_CLIENT = 1;

        public int ClientCount
        {
            get
            {
                return _clients.Count;
            }
        }

        public int MaxClients { get; private set; }

        /// <summary>
        /// Maps each client code to true when it is admitted and false when it is waiting for a
        /// free slot.
        /// </summary>
        Dictionary<int, bool> _clients = new Dictionary<int, bool>();

        public ClientStateManager(int maxClients_ = MAX_CLIENT)
        {
            MaxClients = maxClients_;
        }


        public bool CanExecute(System.Enum commandId_, int clientCode_)
        {
            bool res = true;

            bool ClientExists = _clients.ContainsKey(clientCode_);

            if (ClientExists == false)
            {
                // client has not been added yet
                if (IsCommandAllowed(commandId_))
                {
                    // An unknown client is judged by the current count: with MaxClients 1 and one
                    // client registered, 1 <= 1 gives true.
                    res = IsCountAllowed(_clients.Count);
                }
            }
            else
            {
                // client already exists
                if (IsCommandAllowed(commandId_))
                {
                    res = _clients[clientCode_];
                }
            }

            return res;

        }

        /// <summary>
        /// Subclasses can return false for commands that are not limited, and CanExecute then
        /// returns true for any client.
        /// </summary>
        public virtual bool IsCommandAllowed(System.Enum commandId_)
        {
            return true;
        }

        public bool IsCountAllowed(int count_)
        {
            return count_ <= MaxClients;
        }


        public void AddClient(int clientCode_)
        {
            if (_clients.ContainsKey(clientCode_) == false)
            {
                // The flag counts the new client itself: with MaxClients 1, the first client gets
                // 1 <= 1 (true) and the second gets 2 <= 1 (false).
                _clients[clientCode_] = IsCountAllowed(_clients.Count + 1);
            }
            else
            {
                _log.ErrorFormat("ClientCode already exists: {0}" , clientCode_);
            }
        }

        private int ClientsAllowed()
        {
            int count = 0;

            foreach(KeyValuePair<int, bool> pair in _clients)
            {
                if (pair.Value)
                {
                    count += 1;
                }
            }

            return count;
        }


        public void RemoveClient(int clientCode_)
        {
            _clients.Remove(clientCode_);

            // The promotion pass also runs when the code was not registered.
            int CountAllowed = ClientsAllowed();

            if (IsCountAllowed(CountAllowed))
            {
                int leftCount = MaxClients - CountAllowed;


                {
                    var Keys = _clients.Keys;
                    int[] KeyArray = new int[Keys.Count];

                    // The keys are copied first because assigning values while enumerating the
                    // live Keys collection would invalidate the enumerator.
                    Keys.CopyTo(KeyArray, 0);

                    foreach(int key in KeyArray)
                    {
                        // Waiting clients are promoted in dictionary order. For example, with
                        // MaxClients 1 and clients A (true) and B (false), removing A leaves 0
                        // admitted, so leftCount is 1 and B is admitted.
                        if (!_clients[key] && leftCount > 0)
                        {
                            _clients[key] = true;
                            --leftCount;
                        }
                    }
                }
            }
        }

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ClientStateManager));
    }
}
