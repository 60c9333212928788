using System;

namespace LorvoDex.Pixel2D
{
    /// <summary>
    /// A class containing a basic 3D math library.
    /// This class is packed with 3D math functions
    /// to help with geometric functionality. Also,
    /// many functions in this class are overloaded
    /// to permit greater flexibility in 3D lib design.
    /// </summary>
    public class Math3D
    {
        /// <summary>
        /// A simple 3D point class to replace the Point3D class
        /// provided by the .NET framework. This class is exclusive
        /// to this library and does not interact with functions
        /// or classes outside of this lib. Just a small OOP optimization.
        /// </summary>
        public class Point3D
        {
            public double X, Y, Z;

            /// <summary>
            /// The int and float overloads widen to double, so no rounding happens here.
            /// </summary>
            public Point3D(int x, int y, int z)
            {
                X = x;
                Y = y;
                Z = z;
            }

            public Point3D(float x, float y, float z)
            {
                X = x;
                Y = y;
                Z = z;
            }

            public Point3D(double x, double y, double z)
            {
                X = x;
                Y = y;
                Z = z;
            }

            public Point3D() { }

            /// <summary>
            /// Overriding the ToString() method allows us to print
            /// the coordinates of the 3D point in XYZ coordinate form.
            /// Example: (2.0, 4.0, 8.4423141)
            /// </summary>
            public override string ToString()
            {
                return "("
                + X.ToString() + ", " +
                Y.ToString() + ", " +
                Z.ToString() +
                ")";
            }
        }

        /// <summary>
        /// A simple camera for 3D Math with a position in space.
        /// </summary>
        public class Camera
        {
            /// <summary>
            /// Starts at (0, 0, 0), because the parameterless Point3D leaves every coordinate zero.
            /// </summary>
            public Point3D Position = new Point3D();

            public Camera() { }
        }


        /// <summary>
        /// Function takes in a 3D point object and rotates it about
        /// the X axis a number of degrees supplied to the function.
        /// </summary>
        public static Point3D RotateX(Point3D point3D, double degrees)
        {
            // Converts degrees to radians, so 180 becomes π.
            double phi = Math.PI * degrees / 180;
            double cos = Math.Cos(phi);
            double sin = Math.Sin(phi);

            // At 90 degrees, (0, 1, 0) becomes (0, ~0, -1). Cos 90° comes out near 6e-17, not
            // exactly zero.
            double y = point3D.Y * cos + point3D.Z * sin;
            double z = point3D.Y * -sin + point3D.Z * cos;

            return new Point3D(point3D.X, y, z);
        }

        /// <summary>
        /// Function takes in a 3D point object and rotates it about
        /// the Y axis a number of degrees supplied to the function.
        /// </summary>
        public static Point3D RotateY(Point3D point3D, double degrees)
        {
            double phi = Math.PI * degrees / 180;
            double cos = Math.Cos(phi);
            double sin = Math.Sin(phi);

            // At 90 degrees, (1, 0, 0) becomes (~0, 0, -1).
            double x = point3D.X * cos + point3D.Z * sin;
            double z = point3D.X * -sin + point3D.Z * cos;

            return new Point3D(x, point3D.Y, z);
        }

        /// <summary>
        /// Function takes in a 3D point object and rotates it about
        /// the Z axis a number of degrees supplied to the function.
        /// </summary>
        public static Point3D RotateZ(Point3D point3D, double degrees)
        {
            double phi = Math.PI * degrees / 180;
            double cos = Math.Cos(phi);
            double sin = Math.Sin(phi);

            // At 90 degrees, (1, 0, 0) becomes (~0, -1, 0).
            double x = point3D.X * cos + point3D.Y * sin;
            double y = point3D.X * -sin + point3D.Y * cos;

            return new Point3D(x, y, point3D.Z);
        }

        /// <summary>
        /// Function takes in an array of 3D point objects and rotates
        /// each 3D point about the X axis a number of degrees supplied.
        /// </summary>
        /// <param name="points3D">Array of 3D points</param>
        public static Point3D[] RotateX(Point3D[] points3D, double degrees)
        {
            // The array is overwritten in place and the same array is returned, so the caller's
            // points change too.
            for (int i = 0; i < points3D.Length; i++)
            {
                points3D[i] = RotateX(points3D[i], degrees);
            }
            return points3D;
        }

        /// <summary>
        /// Function takes in an array of 3D point objects and rotates
        /// each 3D point about the Y axis a number of degrees supplied.
        /// </summary>
        /// <param name="points3D">Array of 3D points</param>
        public static Point3D[] RotateY(Point3D[] points3D, double degrees)
        {
            for (int i = 0; i < points3D.Length; i++)
            {
                points3D[i] = RotateY(points3D[i], degrees);
            }
            return points3D;
        }

        /// <summary>
        /// Function takes in an array of 3D point objects and rotates
        /// each 3D point about the Z axis a number of degrees supplied.
        /// </summary>
        /// <param name="points3D">Array of 3D points</param>
        public static Point3D[] RotateZ(Point3D[] points3D, double degrees)
        {
            for (int i = 0; i < points3D.Length; i++)
            {
                points3D[i] = RotateZ(points3D[i], degrees);
            }
            return points3D;
        }

        /// <summary>
        /// Function takes in a 3D point and translates its 'origin'
        /// from oldOrigin to the newOrigin specified by the user.
        /// </summary>
        public static Point3D Translate(Point3D points3D, Point3D oldOrigin, Point3D newOrigin)
        {
            // Only the difference between the origins matters. Moving from (5, 10, 5) to (0, 0, 0)
            // shifts every point by (-5, -10, -5).
            Point3D translation = new Point3D(
                newOrigin.X - oldOrigin.X,
                newOrigin.Y - oldOrigin.Y,
                newOrigin.Z - oldOrigin.Z
                );

            // The given point is changed in place and the same instance is returned. No copy is
            // made.
            points3D.X += translation.X;
            points3D.Y += translation.Y;
            points3D.Z += translation.Z;

            return points3D;
        }

        /// <summary>
        /// Function takes in an array of 3D points and performs a
        /// linear transformation by applying the translate function
        /// to each point.
        /// </summary>
        public static Point3D[] Translate(Point3D[] points3D, Point3D oldOrigin, Point3D newOrigin)
        {
            for (int i = 0; i < points3D.Length; i++)
            {
                // Translate mutates each element, so this assignment stores the same reference
                // back.
                points3D[i] = Translate(points3D[i], oldOrigin, newOrigin);
            }
            return points3D;
        }
    }
}
