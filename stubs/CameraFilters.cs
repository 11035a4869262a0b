// Stand-ins for the camera image-effect scripts (bloom, focus blur) and the lightning-bolt effect:
// plain MonoBehaviours holding the values src/ sets; nothing is rendered.
using UnityEngine;

public class CameraFilterPack_Blur_Bloom : MonoBehaviour
{
	public float Amount;
	public float Glow;

	internal override string Describe() { return $"bloom {Amount:0.00} glow {Glow:0.00}"; }
}

public class CameraFilterPack_Blur_Focus : MonoBehaviour { }

public class LightningBolt : MonoBehaviour { }
