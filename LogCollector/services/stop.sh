#!/bin/sh
# Stops the servers that services/start.sh started.
redis-cli -p 36937 shutdown nosave || true
/usr/lib/rabbitmq/bin/rabbitmqctl -n logcollector@localhost stop || true
