//需要和服务器同步
public enum DIALOGUE_TYPE
{
    Guide = 0,                          //新手引导剧情
    EnterGame,                          //进入游戏第一次
    EndQuestion_FirstEnterGame,         //初次进入游戏结束问答
    EndQuestion_ChangeName,             //改名了
    FirstBattleStart,                     //第一次战斗前
    FirstBattleEnd,                        //第一次战斗后
    BattleWin,                          //战斗胜利剧情
    BattleFaild,                        //战斗失败剧情
}
