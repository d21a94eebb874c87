// Stand-in for Photon PUN, as its offline ("single") mode: there is no server, this client is actor 1
// and the master client, and RPCs run at once on this client when their targets include it.
using System;
using System.Reflection;
using UnityEngine;

public enum PhotonTargets {
	All,
	Others,
	MasterClient,
	AllBuffered,
	OthersBuffered,
	AllViaServer,
	AllBufferedViaServer,
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute {
}

public class PunTeams {
	public enum Team : byte {
		none,
		red,
		blue,
	}
}

public class PhotonStream {
}

public class PhotonMessageInfo {
}

public class PhotonPlayer {
	public int ID { get; private set; }

	public PhotonPlayer (int id) {
		ID = id;
	}
}

public static class PhotonNetwork {
	public static bool offlineMode;
	public static bool inRoom { get; private set; }

	// This client.
	public static readonly PhotonPlayer player = new PhotonPlayer(1);

	static int lastViewID = 1000;

	public static bool connected {
		get { return offlineMode; }
	}

	public static bool connecting {
		get { return false; }
	}

	public static bool isMasterClient {
		get { return connected; }
	}

	public static double time {
		get { return Time.time; }
	}

	// Enters a room of its own; fails when not connected.
	public static bool CreateRoom (string roomName) {
		if (!connected) {
			return false;
		}
		inRoom = true;
		return true;
	}

	public static void Disconnect () {
		inRoom = false;
		offlineMode = false;
	}

	// Makes a copy of the prefab at Resources path prefabName, owned by this client. Its scripts'
	// Start runs later, so they find the data already set.
	public static GameObject Instantiate (string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data) {
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefabName), position, rotation);
		PhotonView view = go.GetComponent<PhotonView>();
		if (view == null) {
			// A placeholder for missing art has no view; it gets one so it can still be tracked.
			view = go.AddComponent<PhotonView>();
		}
		view.instantiationData = data;
		view.ownerId = player.ID;
		view.viewID = ++lastViewID;
		return go;
	}

	public static void Destroy (GameObject go) {
		UnityEngine.Object.Destroy(go);
	}
}

public class PhotonView : MonoBehaviour {
	public int viewID;
	// The actor that owns this object; 0 for a scene object.
	public int ownerId;
	public object[] instantiationData;

	public bool isMine {
		get { return ownerId == PhotonNetwork.player.ID || (ownerId == 0 && PhotonNetwork.isMasterClient); }
	}

	public void TransferOwnership (int newOwnerId) {
		ownerId = newOwnerId;
	}

	// Runs, on this client only, every [PunRPC] method of that name on this object when the
	// targets include this client. A method whose one parameter is object[] gets the whole array.
	public void RPC (string methodName, PhotonTargets target, params object[] parameters) {
		if (parameters == null) {
			parameters = new object[0];
		}
		bool here;
		switch (target) {
			case PhotonTargets.Others:
			case PhotonTargets.OthersBuffered:
				here = false;
				break;
			case PhotonTargets.MasterClient:
				here = PhotonNetwork.isMasterClient;
				break;
			default:
				here = true;
				break;
		}
		if (!here) {
			return;
		}
		bool found = false;
		foreach (MonoBehaviour mb in gameObject.GetComponents<MonoBehaviour>()) {
			MethodInfo[] methods = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (MethodInfo m in methods) {
				if (m.Name != methodName || !m.IsDefined(typeof(PunRPC), true)) {
					continue;
				}
				found = true;
				object[] args = ArgumentsFor(m.GetParameters(), parameters);
				if (args == null) {
					Debug.Log("PhotonView: RPC " + methodName + " does not take these parameters on " + mb.GetType().Name);
					continue;
				}
				m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
		if (!found) {
			Debug.Log("PhotonView: no [PunRPC] method " + methodName + " on " + gameObject.name);
		}
	}

	// The arguments to call a method of these parameters with, or null when they don't fit.
	static object[] ArgumentsFor (ParameterInfo[] ps, object[] parameters) {
		if (ps.Length == 1 && ps[0].ParameterType == typeof(object[])) {
			return new object[] { parameters };
		}
		if (ps.Length != parameters.Length) {
			return null;
		}
		for (int i = 0; i < ps.Length; i++) {
			Type type = ps[i].ParameterType;
			if (parameters[i] == null ? type.IsValueType : !type.IsInstanceOfType(parameters[i])) {
				return null;
			}
		}
		return parameters;
	}
}
