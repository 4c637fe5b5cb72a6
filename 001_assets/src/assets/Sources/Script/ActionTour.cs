public enum ActionTour { codeLyoko, codeEarth, codeTower, destroySector, retrieveData }
