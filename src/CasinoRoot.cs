using System.Collections.Generic;
using UnityEngine;



[System.Serializable]
public class CasinoModel
{
    public string country;
    public int flag;
    public List<CasinoGames> games;


}

[System.Serializable]
public class CasinoGames
{
    public string id;
    public string oid;
    public string offerid;
    public string viporderid;
    public string pkgrank;
    public string top10;
    public string tabcat;
    public string label;
    public string nodeposit;
    public string freespins;
    public string offer;
    public string offer2;
    public string offergrn;
    public string offerblue;
    public string longoffer;
    public string buttontext;
    public string longtext;
    public string rating;
    public string bonustype;
    public string bonustype2;
    public string bonusoffertext;
    public string mindeposit;
    public string favbanner;
    public string favicon;
    public string bigicon;
    public string link;
    public string button;
    public string type;

}

[System.Serializable]
public class APIParameters
{
    public string appname;
    public string bundle;
    public string deviceid;
    public string deviceinfo;
}
