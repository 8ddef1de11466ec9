public class TweenColorMat : UITweener
{
}
