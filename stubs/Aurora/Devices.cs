// Stand-in for the host application's motor API (Aurora.Api.Devices): the base classes the plug-in's
// motors derive from, with only the members the plug-in overrides or calls.
namespace Aurora.Api.Devices
{
    public enum TargetPosType
    {
        Absolute,
        Relatitve,
    }

    public struct Range<T>
    {
        public Range(T min, T max)
        {
            Min = min;
            Max = max;
        }

        public T Min { get; }

        public T Max { get; }

        public static implicit operator Range<T>((T Min, T Max) range)
        {
            return new Range<T>(range.Min, range.Max);
        }
    }

    public abstract class Motor : Device
    {
        protected Motor(string deviceId) : base(deviceId)
        {
        }

        public int Home()
        {
            return DoHome();
        }

        public abstract int DoHome();

        public abstract int SetTargetPosition(double targetPos, TargetPosType type = TargetPosType.Absolute);

        public class BaseConfig : IDeviceConfig
        {
            public IConnConfig ConnConfig { get; set; }

            public Range<double> MoveRange { get; set; }

            public Range<uint> VelocityRange { get; set; }

            public double DefaultVelocity { get; set; }
        }
    }

    public abstract class BaseMotor : Motor
    {
        protected BaseMotor(string deviceId) : base(deviceId)
        {
        }

        public abstract int ClearAlarm();

        public abstract int DoJog(int direction, double velocity);

        public abstract int DoJogIncrement(double increment, double velocity);

        public abstract int DoMove();

        public abstract int DoStop();

        public abstract double GetCurrentPosition();

        public abstract Range<double> GetMoveRange();

        public abstract double GetTargetPosition();

        public abstract uint GetVelocity();

        public abstract Range<uint> GetVelocityRange();

        public abstract bool IsAlarm();

        public abstract bool IsHomeCompleted();

        public abstract bool IsMoving();

        public abstract bool IsServoOn();

        public abstract int ServoOn(bool onOff);
    }
}
