// Minuteur à ticks : chaque appel à incrementReach() compte un tick quand il tourne,
// et répond vrai une fois tous les "period" ticks.
public class MainTimer {

	int period;
	int count;
	bool running;

	public MainTimer(int period) {
		this.period = period;
	}

	public void Start() {
		running = true;
	}

	public void Stop() {
		running = false;
		count = 0;
	}

	public void Reset() {
		count = 0;
	}

	public bool IsRunning() {
		return running;
	}

	public void setSpeed(int newPeriod) {
		period = newPeriod;
	}

	public bool incrementReach() {
		if (!running) {
			return false;
		}
		count++;
		if (count >= period) {
			count = 0;
			return true;
		}
		return false;
	}
}
