public class TweenPointRuning : UITweener
{
}
