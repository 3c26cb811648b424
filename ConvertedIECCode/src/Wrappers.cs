namespace PELTELOR.ElreVia.ConvertedIECCode
{
    // A VAR_IN_OUT or VAR_OUTPUT argument of an elementary type: the callee writes value, and the
    // caller reads it back from the same wrapper after the call.

    public class BoolWrapper
    {
        public bool value;

        public BoolWrapper() { }

        public BoolWrapper(bool value) { this.value = value; }
    }

    public class SbyteWrapper
    {
        public sbyte value;

        public SbyteWrapper() { }

        public SbyteWrapper(sbyte value) { this.value = value; }
    }

    public class ShortWrapper
    {
        public short value;

        public ShortWrapper() { }

        public ShortWrapper(short value) { this.value = value; }
    }

    public class IntWrapper
    {
        public int value;

        public IntWrapper() { }

        public IntWrapper(int value) { this.value = value; }
    }

    public class LongWrapper
    {
        public long value;

        public LongWrapper() { }

        public LongWrapper(long value) { this.value = value; }
    }

    public class FloatWrapper
    {
        public float value;

        public FloatWrapper() { }

        public FloatWrapper(float value) { this.value = value; }
    }

    public class DoubleWrapper
    {
        public double value;

        public DoubleWrapper() { }

        public DoubleWrapper(double value) { this.value = value; }
    }

}
