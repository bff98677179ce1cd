using Siemens.VirtualPlatform.Middleware.Interfaces;

namespace Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet
{
    /// <summary>
    /// Interface with OA methods provided to the Viewlet module
    /// </summary>
    internal interface IVMxMechanicsViewletOAStation
    {
        /// <summary>
        /// Flag that indicates that the OA initialization was succesfull
        /// </summary>
        bool IsOAAccessInitialized { get; }

        /// <summary>
        /// Read number servos
        /// </summary>
        /// <returns>
        /// Number of servos as integer> if succeeds, error otherwise
        /// </returns>
        IVCResult<int> ReadNumberOfServos();

        /// <summary>
        /// Read servo names
        /// </summary>
        /// <returns>
        /// Servo names as string array> if succeeds, error otherwise
        /// </returns>
        IVCResult<string[]> ReadServoNames();

        /// <summary>
        /// Read servo addresses
        /// </summary>
        /// <returns>
        /// Servo addresses as integer array> if succeeds, error otherwise
        /// </returns>
        IVCResult<int[]> ReadServoAddresses();

        /// <summary>
        /// Read mechanical axis names
        /// </summary>
        /// <returns>
        /// Mechanical axes names as string array> if succeeds, error otherwise
        /// </returns>
        IVCResult<string[]> ReadAxisNames();

        /// <summary>
        /// Read mechanical axis addresses
        /// </summary>
        /// <returns>
        /// Mechanical axes addresses as integer array> if succeeds, error otherwise
        /// </returns>
        IVCResult<int[]> ReadAxisAddresses();

        /// <summary>
        /// Read mechanical axis types
        /// </summary>
        /// <returns>
        /// Mechanical axis types as integer array> if succeeds, error otherwise
        /// </returns>
        IVCResult<int[]> ReadMechanicsAxisTypes();

        /// <summary>
        /// Read mechanical axis gear numerators
        /// </summary>
        /// <returns>
        /// Mechanical axis gear numerators as integer array> if succeeds, error otherwise
        /// </returns>
        IVCResult<int[]> ReadMechanicsGearNumerators();

        /// <summary>
        /// Read mechanical axis gear denominators
        /// </summary>
        /// <returns>
        /// Mechanical axis gear denominators as integer array> if succeeds, error otherwise
        /// </returns>
        IVCResult<int[]> ReadMechanicsGearDenominators();

        /// <summary>
        /// Read mechanical axis leadscrew pitches
        /// </summary>
        /// <returns>
        /// Mechanical axis leadscrew pitches as double array> if succeeds, error otherwise
        /// </returns>
        IVCResult<double[]> ReadMechanicsLeadscrewPitches();

        /// <summary>
        /// Read mechanical axis direction inversions
        /// </summary>
        /// <returns>
        /// Mechanical axis direction inversions as integer array> if succeeds, error otherwise
        /// </returns>
        IVCResult<int[]> ReadMechanicsDirectionInversions();

        /// <summary>
        /// Set mechanical axis types
        /// </summary>
        /// <param name="value">
        /// Mechanical axis types to be written as integer array> if succeeds, false otherwise
        /// </param>
        bool SetMechanicsAxisTypes(int[] value);

        /// <summary>
        /// Set mechanical axis gear numerators
        /// </summary>
        /// <param name="value">
        /// Mechanical axis gear numerators to be written as integer array> if succeeds, false otherwise
        /// </param>
        bool SetMechanicsGearNumerators(int[] value);

        /// <summary>
        /// Set mechanical axis gear denominators
        /// </summary>
        /// <param name="value">
        /// Mechanical axis gear denominators to be written as integer array> if succeeds, false otherwise
        /// </param>
        bool SetMechanicsGearDenominators(int[] value);

        /// <summary>
        /// Set mechanical axis leadscrew pitches
        /// </summary>
        /// <param name="value">
        /// Mechanical axis leadscrew pitches to be written as double array> if succeeds, false otherwise
        /// </param>
        bool SetMechanicsLeadscrewPitches(double[] value);

        /// <summary>
        /// Set mechanical axis direction inversions
        /// </summary>
        /// <param name="value">
        /// Mechanical axis direction inversions to be written as integer array> if succeeds, false otherwise
        /// </param>
        bool SetMechanicsDirectionInversions(int[] value);
    }
}
