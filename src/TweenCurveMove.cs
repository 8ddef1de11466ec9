public class TweenCurveMove : UITweener
{
}
