// 行動モードの基底
public class baseBehavior
{
}
