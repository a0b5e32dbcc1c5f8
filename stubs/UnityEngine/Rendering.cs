// Stand-in for Unity's rendering objects (Texture, RenderTexture, Camera, Material, MeshRenderer):
// they hold what the scripts set and read, and the camera projects points; nothing is drawn.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>A perspective camera looking along its local +z axis, its field of view vertical.</summary>
	public class Camera : Component
	{
		public float fieldOfView = 60f;
		public RenderTexture targetTexture;

		/// <summary>0..1 across the view on x and y; z is the distance in front of the camera.</summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float halfHeight = local.z * MathF.Tan(fieldOfView * MathF.PI / 360f);
			float aspect = targetTexture == null ? 1f : (float)targetTexture.width / targetTexture.height;
			return new Vector3(0.5f + local.x / (2f * halfHeight * aspect), 0.5f + local.y / (2f * halfHeight), local.z);
		}
	}

	public class Material : Object
	{
	}

	public class MeshRenderer : Component
	{
		public Material sharedMaterial;
	}
}
