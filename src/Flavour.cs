/// <summary>
/// Six named values, numbered 0 to 5 in declaration order.
/// </summary>
public enum Flavour
{
    strawberry,
    choclocate,
    vanilla,
    blueberry,
    coco,
    pistachio
};
