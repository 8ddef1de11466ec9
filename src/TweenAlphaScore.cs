public class TweenAlphaScore : UITweener
{
}
