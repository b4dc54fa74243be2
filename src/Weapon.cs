//----------------------
//装備武器パラメーター
//----------------------
public class weaponParameter
{
    /// <summary>
    /// Plain data holder; nothing in these parameter, evolve or reinforce types validates or clamps
    /// the values it carries.
    /// </summary>
    public int      id;         //ID
    public string   name;       //名前
    public int      rank;       //ランク
    public string   model;      //モデル
    public WeaponKind   type;       //種類
    /// <summary>
    /// attackMax, criticalMax and guardMax are stored as upper bounds only, with no current values
    /// beside them.
    /// </summary>
    public int      attackMax;  //攻撃MAX
    public int      criticalMax; //クリティカルMAX
    public int      guardMax;   //防御MAX
    public int      skill;      //装備SkillID

}

//----------------------
//武器合成情報
//----------------------
public class weaponEvolve
{
    /// <summary>
    /// Pairs with usable: the weapons listed there combine into the weapon whose ID is evol_dst,
    /// while id names this entry itself.
    /// </summary>
    public int      evol_dst;           //合成後武器ID
    public int      id;                 //ID
    public string   name;               //名前
    public string   profile;            //紹介文
    public int      rank_limit;         //ランク上限
    public int      rarity;             //レアリティ
    public int[]    usable;            //合成に使用する武器ID
}

//----------------------
//武器強化情報
//----------------------
public class weaponReinforce
{
    public int      id;                 //ID
    public string   name;               //名前
    public string   profile;            //紹介文
    public int      rank_limit;         //ランク上限
    public int      rarity;             //レアリティ
    /// <summary>
    /// On a percentage scale, so a value of 25 reads as one chance in four.
    /// </summary>
    public float    success_rate;        //成功率[%]
    /// <summary>
    /// Restricts which weapons this reinforcement applies to, by the same WeaponKind as
    /// weaponParameter.type.
    /// </summary>
    public WeaponKind   type;       //強化可能な種類
}

//----------------------
//装備武器情報
//----------------------
public class daWeapon
{
	/// <summary>
	/// The three tables are independent; entries refer to each other by weapon ID, not by array
	/// position.
	/// </summary>
	public weaponParameter[]		weaponlist;		//装備武器基礎情報
	public weaponEvolve[]			evolve;			//武器合成情報
	public weaponReinforce[]		reinforce;		//武器強化情報
	
	//初期化
	public void clear()
	{
	}
}
