// Stand-in for the Unity engine's Rect: x and y are the lower corner; moving an edge keeps the
// other one where it was.
namespace UnityEngine
{
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float x { get; set; }

		public float y { get; set; }

		public float width { get; set; }

		public float height { get; set; }

		public float xMin
		{
			get { return x; }
			set { float right = xMax; x = value; width = right - value; }
		}

		public float xMax
		{
			get { return x + width; }
			set { width = value - x; }
		}

		public float yMin
		{
			get { return y; }
			set { float top = yMax; y = value; height = top - value; }
		}

		public float yMax
		{
			get { return y + height; }
			set { height = value - y; }
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}
	}
}
