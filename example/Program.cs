// The host's part: registers the IO board, creates and activates the motion board and its two
// motors, homes them and moves X to the target given as the first argument.
using System;
using System.Globalization;
using Aurora.Api.Manager;
using AuroraIO;
using AuroraMotionBoard.Velnetro;

double target = 100;
if (args.Length > 0 && !double.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out target))
{
    Console.Error.WriteLine($"The target '{args[0]}' is not a number.");
    return 2;
}

var manager = new DeviceManager();
manager.Add("IO_Board", new IODevice("IO_Board"), null);

var boardConfig = new VELNETRODeviceConfig();
var board = new VELNETRODevice(false, manager, "VELNETRODevice");
manager.Add("VELNETRODevice", board, boardConfig);
Console.WriteLine($"Activate VELNETRODevice: {board.Activate(boardConfig)}");

var motors = new[]
{
    new VELNETROMotor("VELNETROStageMotorX", 0, board),
    new VELNETROMotor("VELNETROStageMotorZ", 1, board),
};
foreach (var motor in motors)
{
    var config = new VELNETROMotorConfig(motor.DeviceId);
    manager.Add(motor.DeviceId, motor, config);
    Console.WriteLine($"Activate {motor.DeviceId}: {motor.Activate(config)}");
    Console.WriteLine($"Home {motor.DeviceId}: {motor.Home()}");
}

Console.WriteLine($"Move VELNETROStageMotorX to {target}: {motors[0].Move(target)}");

foreach (var motor in motors)
{
    Console.WriteLine($"{motor.DeviceId}: position {motor.GetCurrentPosition()}, homed {motor.IsHomeCompleted()}, servo on {motor.IsServoOn()}");
}
return 0;
