/*
 * Performs every math operation by forwarding it to the shared ServerMethods instead of computing
 * locally with System.Math. As a result, rounding and domain handling, such as Sqrt of a negative
 * or Log of zero, are whatever the server returns. Each method passes its arguments unchanged, in
 * the order given.
 */
using IXRIVO.Internal;

namespace IXRIVO
{
    class MathGroup
    {
        private readonly ServerMethods MtServer;

        internal MathGroup(ServerMethods mtServer)
        {
            MtServer = mtServer;
        }


        public double Abs(double value)
        {
            return MtServer.MathAbs(value);
        }

        public double Arccos(double x)
        {
            return MtServer.MathArccos(x);
        }

        public double Arcsin(double x)
        {
            return MtServer.MathArcsin(x);
        }

        public double Arctan(double x)
        {
            return MtServer.MathArctan(x);
        }

        public double Ceil(double x)
        {
            return MtServer.MathCeil(x);
        }

        public double Cos(double value)
        {
            return MtServer.MathCos(value);
        }

        public double Exp(double d)
        {
            return MtServer.MathExp(d);
        }

        public double Floor(double x)
        {
            return MtServer.MathFloor(x);
        }

        public double Log(double x)
        {
            return MtServer.MathLog(x);
        }

        /// <summary>
        /// Max and Min forward both operands; NaN handling is left to the server.
        /// </summary>
        public double Max(double value1, double value2)
        {
            return MtServer.MathMax(value1, value2);
        }

        public double Min(double value1, double value2)
        {
            return MtServer.MathMin(value1, value2);
        }

        public double Mod(double value, double value2)
        {
            return MtServer.MathMod(value, value2);
        }

        public double Pow(double bas, double exponent)
        {
            return MtServer.MathPow(bas, exponent);
        }

        /// <summary>
        /// This class keeps no generator state; Rand and Srand both pass through to the server, and
        /// this object stores nothing between them.
        /// </summary>
        public int Rand()
        {
            return MtServer.MathRand();
        }

        /// <summary>
        /// Round takes no digits argument, so any precision rule is the server's.
        /// </summary>
        public double Round(double value)
        {
            return MtServer.MathRound(value);
        }

        public double Sin(double value)
        {
            return MtServer.MathSin(value);
        }

        public double Sqrt(double x)
        {
            return MtServer.MathSqrt(x);
        }

        public void Srand(int seed)
        {
            MtServer.MathSrand(seed);
        }

        public double Tan(double x)
        {
            return MtServer.MathTan(x);
        }
    }
}
