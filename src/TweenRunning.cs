public class TweenRunning : UITweener
{
}
