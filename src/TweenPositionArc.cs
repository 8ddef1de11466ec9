public class TweenPositionArc : UITweener
{
}
