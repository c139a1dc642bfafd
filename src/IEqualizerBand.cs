/*
 * Read-only gains and center frequency of one band from GetEqualizerParameters.
 */
namespace ObmeVia
{
  public interface IEqualizerBand
  {
    float MaxGain { get; }
    int CenterFrequency { get; }
    float CurrentGain { get; }
  }
}
