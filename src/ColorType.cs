/*
 * The colours of the battle board's pieces; a colour's number is the colorId of the BattleHero
 * it charges.
 */
public enum ColorType
{
    RED,
    GREEN,
    BLUE,
    YELLOW,
    PURPLE
}
