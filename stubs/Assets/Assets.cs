// Stand-ins for the asset-store packages the scripts call: the damage handler's and shooter's counters, the
// exploder (the object breaks: a printed line, then it is removed), the broken-screen camera filter and
// DOTween's namespace. Only the members the scripts use.
using UnityEngine;

public class vp_DamageHandler : MonoBehaviour
{
	public static int Counter;
	public bool insActionCam;
}

public class vp_Shooter : MonoBehaviour
{
	public static int bulletsleft;
}

public class CameraFilterPack_Broken_Screen : MonoBehaviour
{
}

namespace Exploder.Examples
{
	public class ExplodeAllObjects : MonoBehaviour
	{
		public void CallExplodObject()
		{
			print(gameObject.name + " breaks");
			Destroy(gameObject);
		}
	}
}

namespace DG.Tweening
{
}
