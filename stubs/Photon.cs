// Stand-in for Photon PUN's client (Photon.Pun, Photon.Realtime, ExitGames.Client.Photon) with an
// in-process stand-in of its game server: only the types and members that src/ calls, plus two
// calls with which the host adds another player. Settings: PHOTON_SERVER=down makes the server
// unreachable; PHOTON_PING is its round-trip time in ms (default 40).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Photon.Realtime;
using UnityEngine;

namespace ExitGames.Client.Photon
{
    // src/ only names this namespace.
    sealed class Hashtable { }
}

namespace ExitGames.Client.Photon.StructWrapping
{
    // src/ only names this namespace.
    sealed class StructWrapper { }
}

namespace Photon.Realtime
{
    public class Player
    {
        public string NickName { get; set; } = "";
    }

    public class RoomOptions
    {
        public int MaxPlayers { get; set; }
    }

    public class Room
    {
        internal string name;
        internal int maxPlayers;
        internal readonly List<Player> players = new List<Player>();
        public int PlayerCount => players.Count;
    }
}

namespace Photon.Pun
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PunRPC : Attribute { }

    public enum RpcTarget { All }

    public struct PhotonMessageInfo { }

    public interface IPunObservable
    {
        void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
    }

    public class PhotonStream
    {
        readonly Queue<object> data;
        internal PhotonStream(bool writing, Queue<object> data) { IsWriting = writing; this.data = data; }
        public bool IsWriting { get; }
        public void SendNext(object obj) => data.Enqueue(obj);
        public object ReceiveNext() => data.Dequeue();
    }

    public class PhotonView : MonoBehaviour
    {
        public int ViewID { get; internal set; }
        public Player Owner { get; internal set; }
        /// <summary>Owned by the local player, or a scene object with no owner.</summary>
        public bool IsMine => Owner == null || Owner == PhotonNetwork.LocalPlayer;

        /// <summary>Calls the [PunRPC] method of that name on every copy of this view.</summary>
        public void RPC(string methodName, RpcTarget target, params object[] parameters)
        {
            foreach (var view in PhotonNetwork.Views().Where(v => v == this || ViewID != 0 && v.ViewID == ViewID))
                foreach (var b in view.gameObject.components.OfType<MonoBehaviour>())
                {
                    var m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (m?.GetCustomAttribute<PunRPC>() != null) m.Invoke(b, parameters);
                }
        }
    }

    public class MonoBehaviourPun : MonoBehaviour
    {
        /// <summary>The PhotonView on this object or its nearest parent.</summary>
        public PhotonView photonView => GetComponentInParent<PhotonView>();
    }

    public class MonoBehaviourPunCallbacks : MonoBehaviourPun { }

    public static class PhotonNetwork
    {
        static readonly List<Room> rooms = new List<Room>();
        static readonly Dictionary<int, object[]> kept = new Dictionary<int, object[]>();
        static int lastViewID;
        static bool connected, inLobby;
        internal static Player LocalPlayer;

        static PhotonNetwork()
        {
            PlayerLoop.afterUpdate += Serialize;
            PlayerLoop.onReset += Reset;
            Reset();
        }

        static void Reset()
        {
            rooms.Clear();
            kept.Clear();
            lastViewID = 1000;
            connected = inLobby = false;
            LocalPlayer = new Player();
            CurrentRoom = null;
        }

        public static bool IsConnected => connected;
        public static bool IsConnectedAndReady => connected;
        public static bool InLobby => inLobby;
        public static Room CurrentRoom { get; private set; }

        public static string NickName
        {
            get => LocalPlayer.NickName;
            set => LocalPlayer.NickName = value;
        }

        public static bool ConnectUsingSettings()
        {
            connected = Environment.GetEnvironmentVariable("PHOTON_SERVER") != "down";
            return connected || Refuse("ConnectUsingSettings (the game server can't be reached)");
        }

        public static int GetPing() => int.TryParse(Environment.GetEnvironmentVariable("PHOTON_PING"), out var ms) ? ms : 40;

        public static bool JoinLobby() => (inLobby = connected) || Refuse("JoinLobby: not connected");

        public static bool CreateRoom(string roomName, RoomOptions roomOptions = null)
        {
            if (!connected || rooms.Any(r => r.name == roomName)) return Refuse("CreateRoom " + roomName);
            var room = new Room { name = roomName, maxPlayers = roomOptions?.MaxPlayers ?? 0 };
            rooms.Add(room);
            return Enter(room);
        }

        public static bool JoinRoom(string roomName)
        {
            var room = rooms.FirstOrDefault(r => r.name == roomName);
            return connected && room != null && Open(room) ? Enter(room) : Refuse("JoinRoom " + roomName);
        }

        public static bool JoinRandomOrCreateRoom()
        {
            var room = rooms.FirstOrDefault(Open);
            return room != null && connected ? Enter(room) : CreateRoom(Guid.NewGuid().ToString());
        }

        public static bool LeaveRoom()
        {
            CurrentRoom?.players.Remove(LocalPlayer);
            CurrentRoom = null;
            return true;
        }

        public static void LoadLevel(string levelName) => UnityEngine.SceneManagement.SceneManager.LoadScene(levelName);

        /// <summary>Only inside a room: a copy of the prefab whose PhotonView gets a new ViewID owned by the local player.</summary>
        public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group = 0)
        {
            if (CurrentRoom == null)
            {
                Refuse("Instantiate " + prefabName + ": not in a room");
                return null;
            }
            return Spawn(prefabName, position, rotation, ++lastViewID, LocalPlayer);
        }

        public static void Destroy(GameObject targetGo) => UnityEngine.Object.Destroy(targetGo);

        /// <summary>The host adds another player to the current room.</summary>
        public static Player AddRemotePlayer(string nickName)
        {
            var player = new Player { NickName = nickName };
            CurrentRoom.players.Add(player);
            return player;
        }

        /// <summary>
        /// The host spawns a prefab that another player owns: under a new ViewID, or as a copy of the
        /// view with the ViewID given.
        /// </summary>
        public static GameObject InstantiateFor(Player owner, string prefabName, Vector3 position, Quaternion rotation, int viewID = 0) =>
            Spawn(prefabName, position, rotation, viewID == 0 ? ++lastViewID : viewID, owner);

        static GameObject Spawn(string prefabName, Vector3 position, Quaternion rotation, int viewID, Player owner)
        {
            var copy = UnityEngine.Object.Instantiate((GameObject)Resources.Load(prefabName), position, rotation);
            var view = copy.GetComponent<PhotonView>();
            view.ViewID = viewID;
            view.Owner = owner;
            return copy;
        }

        static bool Open(Room room) => room.maxPlayers == 0 || room.PlayerCount < room.maxPlayers;

        static bool Enter(Room room)
        {
            room.players.Add(LocalPlayer);
            CurrentRoom = room;
            inLobby = false;
            return true;
        }

        static bool Refuse(string what)
        {
            Console.Error.WriteLine("Photon: " + what + " refused");
            return false;
        }

        internal static List<PhotonView> Views() =>
            PlayerLoop.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<PhotonView>()).Where(v => v != null).ToList();

        /// <summary>Each frame: the owner's copy writes what the server keeps, the other copies read it.</summary>
        static void Serialize()
        {
            var views = Views();
            foreach (var view in views.Where(v => v.IsMine))
            {
                var data = new Queue<object>();
                Observe(view, new PhotonStream(true, data));
                kept[view.ViewID] = data.ToArray();
            }
            foreach (var view in views.Where(v => !v.IsMine && kept.ContainsKey(v.ViewID)))
                Observe(view, new PhotonStream(false, new Queue<object>(kept[view.ViewID])));
        }

        static void Observe(PhotonView view, PhotonStream stream)
        {
            foreach (var o in view.gameObject.components.OfType<IPunObservable>())
            {
                try { o.OnPhotonSerializeView(stream, new PhotonMessageInfo()); }
                catch (Exception e) { PlayerLoop.Report(e, $"{o.GetType()}.OnPhotonSerializeView"); }
            }
        }
    }
}
