// Stand-ins for the third-party assets that the scripts use: LeanTween's scale tween, the
// ThirdPersonCamera behaviours, the waypoint mover hoMove with its PathManager, and the
// post-processing GraphicsUtils. Only what the scripts call, doing it plainly on the frame loop.
using System;
using UnityEngine;

public class LeanTween
{
	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		LTDescr tween = gameObject.AddComponent<LTDescr>();
		tween.from = gameObject.transform.localScale;
		tween.to = to;
		tween.time = time;
		return tween;
	}
}

// The tween lives on its object, so it stops with it.
public class LTDescr : MonoBehaviour
{
	internal Vector3 from, to;
	internal float time;
	float passed;
	bool pingPong;

	public LTDescr setLoopPingPong()
	{
		pingPong = true;
		return this;
	}

	void Update()
	{
		passed += Time.deltaTime;
		float t = passed / time;
		if (pingPong)
			t = 1 - Math.Abs(t % 2 - 1);
		transform.localScale = Vector3.Lerp(from, to, t);
	}
}

namespace ThirdPersonCamera
{
	public class Follow : MonoBehaviour
	{
	}

	public class CameraController : MonoBehaviour
	{
	}
}

public class PathManager : MonoBehaviour
{
	public Transform[] waypoints;
}

// Moves its object through the path's waypoints, one after another.
public class hoMove : MonoBehaviour
{
	public PathManager pathContainer;
	public float speed = 5;
	int next;

	void Update()
	{
		if (pathContainer == null || next >= pathContainer.waypoints.Length)
			return;
		Vector3 way = pathContainer.waypoints[next].position - transform.position;
		float step = speed * Time.deltaTime;
		if (way.magnitude <= step)
		{
			transform.position = pathContainer.waypoints[next].position;
			next++;
		}
		else
			transform.position += way * (step / way.magnitude);
	}
}

namespace UnityEngine.PostProcessing
{
	public static class GraphicsUtils
	{
		public static void Destroy(Object obj)
		{
			Object.Destroy(obj);
		}
	}
}
