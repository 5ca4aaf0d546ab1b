// Headless stand-in for the Unity engine: the value types and maths that the scripts of src/ use.
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 way = target - current;
            float distance = (float)System.Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            return current + way * (maxDistanceDelta / distance);
        }

        public override string ToString()
        {
            return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    // Kept as its Euler angles, in degrees, which is all that the scripts turn by.
    public struct Quaternion
    {
        /// <summary>
        /// The angles stay as given, so a pitch of -30 reads -30, while Unity's eulerAngles reports
        /// angles from 0 to 360.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion rotation = new Quaternion();
            rotation.eulerAngles = new Vector3(x, y, z);
            return rotation;
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            // Turned by roll (z), then pitch (x), then yaw (y), the engine's order, in its
            // left-handed axes.
            Vector3 angles = rotation.eulerAngles * (float)(System.Math.PI / 180);
            float cx = (float)System.Math.Cos(angles.x), sx = (float)System.Math.Sin(angles.x);
            float cy = (float)System.Math.Cos(angles.y), sy = (float)System.Math.Sin(angles.y);
            float cz = (float)System.Math.Cos(angles.z), sz = (float)System.Math.Sin(angles.z);
            float x1 = point.x * cz - point.y * sz, y1 = point.x * sz + point.y * cz;
            float y2 = y1 * cx - point.z * sx, z2 = y1 * sx + point.z * cx;
            return new Vector3(x1 * cy + z2 * sy, y2, z2 * cy - x1 * sy);
        }

        public override string ToString()
        {
            return eulerAngles.ToString();
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public struct Color
    {
        /// <summary>
        /// There is no alpha channel, unlike Unity's Color, whose colours carry an a component.
        /// </summary>
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public static Color white { get { return new Color(1f, 1f, 1f); } }
        public static Color black { get { return new Color(0f, 0f, 0f); } }
        public static Color red { get { return new Color(1f, 0f, 0f); } }
        public static Color green { get { return new Color(0f, 1f, 0f); } }
        public static Color blue { get { return new Color(0f, 0f, 1f); } }
        public static Color yellow { get { return new Color(1f, 0.92f, 0.016f); } }
        public static Color cyan { get { return new Color(0f, 1f, 1f); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
        public static Color grey { get { return gray; } }

        public override string ToString()
        {
            // By name where it has one, so that show tells a tile's colour at a glance.
            foreach (PropertyInfo named in typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                // Unity's Color.ToString gives the RGBA values, never a name.
                if (Equals(named.GetValue(null)))
                {
                    return named.Name;
                }
            }
            return "RGB(" + r + ", " + g + ", " + b + ")";
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            // Unity labels each field, as in (x:630.00, y:350.00, width:20.00, height:20.00); the
            // tests compare this plainer text.
            return "(" + x + ", " + y + ", " + width + ", " + height + ")";
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            // NextDouble stays below 1, so max is never returned, while Unity's float Range
            // includes max.
            return min + (float)random.NextDouble() * (max - min);
        }
    }
}
