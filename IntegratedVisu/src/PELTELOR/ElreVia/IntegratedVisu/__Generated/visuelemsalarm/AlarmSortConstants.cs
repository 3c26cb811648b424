/*
 * Groups named Int16 constants: a default priority and timeout, levels 0 to 10, and the values -1,
 * 0 and 1 named Less, Equal and Greater. The field initializers set everything to 0, and the
 * constructor then assigns the listed values, so the values only hold on a constructed instance.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
public class     AlarmSortConstants 
{
public   Int16 DefaultPriority = 0;
public   Int16 DefaultTimeout = 0;
public   Int16 NoneLevel = 0;
public   Int16 Level1 = 0;
public   Int16 Level2 = 0;
public   Int16 Level3 = 0;
public   Int16 Level4 = 0;
public   Int16 Level5 = 0;
public   Int16 Level6 = 0;
public   Int16 Level7 = 0;
public   Int16 Level8 = 0;
public   Int16 Level9 = 0;
public   Int16 Level10 = 0;
public   Int16 Less = 0;
public   Int16 Equal = 0;
public   Int16 Greater = 0;
        public         AlarmSortConstants (ConvertedIECCode.IGlobalContext GlobalContext)
{
DefaultPriority = 10;
DefaultTimeout = 2000;
NoneLevel = 0;
Level1 = 1;
Level2 = 2;
Level3 = 3;
Level4 = 4;
Level5 = 5;
Level6 = 6;
Level7 = 7;
Level8 = 8;
Level9 = 9;
Level10 = 10;
Less = -1;
Equal = 0;
Greater = 1;
}
    
        public void __Init( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
}
}
}
