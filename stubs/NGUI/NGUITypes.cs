// Stand-in for the NGUI widget kit's types that the project only names (its Lua binding list): each with its NGUI base, no members.
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour { }
public class UIButtonColor : UIWidgetContainer { }
public class UIButton : UIButtonColor { }
public class UIButtonActivate : MonoBehaviour { }
public class UIButtonTexture : MonoBehaviour { }
public class UIKeyNavigation : MonoBehaviour { }
public class UIButtonKeys : UIKeyNavigation { }
public class UIButtonMessage : MonoBehaviour { }
public class UIButtonOffset : MonoBehaviour { }
public class UIButtonRotation : MonoBehaviour { }
public class UIButtonScale : MonoBehaviour { }
public class UICenterOnChild : MonoBehaviour { }
public class UICenterOnClick : MonoBehaviour { }
public class UIDragCamera : MonoBehaviour { }
public class UIDragDropContainer : MonoBehaviour { }
public class UIDragDropItem : MonoBehaviour { }
public class UIDragDropRoot : MonoBehaviour { }
public class UIDraggableCamera : MonoBehaviour { }
public class UIDragObject : MonoBehaviour { }
public class UIDragResize : MonoBehaviour { }
public class UIDragScrollView : MonoBehaviour { }
public class UIEventTrigger : MonoBehaviour { }
public class UIForwardEvents : MonoBehaviour { }
public class UIGrid : UIWidgetContainer { }
public class UIImageButton : MonoBehaviour { }
public class UIKeyBinding : MonoBehaviour { }
public class UIPlayAnimation : MonoBehaviour { }
public class UIPlaySound : MonoBehaviour { }
public class UIPlayTween : MonoBehaviour { }
public class UIPopupList : UIWidgetContainer { }
public class UISavedOption : MonoBehaviour { }
public class UIScrollBar : UISlider { }
public class UIScrollView : MonoBehaviour { }
public class UIShowControlScheme : MonoBehaviour { }
public class UISoundVolume : MonoBehaviour { }
public class UITable : UIWidgetContainer { }
public class UIToggledComponents : MonoBehaviour { }
public class UIToggledObjects : MonoBehaviour { }
public class UIWrapContent : MonoBehaviour { }
public class LanguageSelection : MonoBehaviour { }
public class TypewriterEffect : MonoBehaviour { }
public class ActiveAnimation : MonoBehaviour { }
public class SpringPanel : MonoBehaviour { }
public class UISnapshotPoint : MonoBehaviour { }
public class PropertyBinding : MonoBehaviour { }
public class PropertyReference { }
public class RealTime : MonoBehaviour { }
public class UIGeometry { }
public class BMFont { }
public class BMGlyph { }
public class BMSymbol { }
public class ByteReader { }
public class NGUIDebug : MonoBehaviour { }
public class AnimatedAlpha : MonoBehaviour { }
public class AnimatedColor : MonoBehaviour { }
public class AnimatedWidget : MonoBehaviour { }
public class SpringPosition : MonoBehaviour { }
/// <summary>
/// This UITweener is an empty abstract class. NGUI's UITweener holds the duration, play, reset and
/// sampling logic and declares an abstract OnUpdate, so the Tween types here and their subclasses
/// animate nothing.
/// </summary>
public abstract class UITweener : MonoBehaviour { }
public class TweenAlpha : UITweener { }
public class TweenColor : UITweener { }
public class TweenFOV : UITweener { }
public class TweenHeight : UITweener { }
public class TweenOrthoSize : UITweener { }
public class TweenPosition : UITweener { }
public class TweenRotation : UITweener { }
public class TweenScale : UITweener { }
public class TweenTransform : UITweener { }
public class TweenVolume : UITweener { }
public class TweenWidth : UITweener { }
public class UI2DSprite : UIBasicSprite { }
public class UI2DSpriteAnimation : MonoBehaviour { }
public class UIAnchor : MonoBehaviour { }
public class UIColorPicker : MonoBehaviour { }
public class UIFont : MonoBehaviour { }
public class UIInputOnGUI : MonoBehaviour { }
public class UIRoot : MonoBehaviour { }
public class UISpriteAnimation : MonoBehaviour { }
public class UIStretch : MonoBehaviour { }
public class UITextList : MonoBehaviour { }
public class UITooltip : MonoBehaviour { }
public class UIViewport : MonoBehaviour { }
