// Stand-in for Switch.Enums.KnobLimitEnum: how far the knob may travel (Boundary: to the track's edges).
namespace Switch.Enums
{
    public enum KnobLimitEnum
    {
        Boundary
    }
}
