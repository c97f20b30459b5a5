#!/bin/sh
# Starts, on this machine, the Redis and RabbitMQ servers that the Log Collector exports:
# Redis on 127.0.0.1:36937; RabbitMQ node logcollector@localhost, AMQP 127.0.0.1:36275, management API 127.0.0.1:36276.
# Needs Debian's redis-server, redis-tools and rabbitmq-server. Stop with services/stop.sh.
set -e
here=$(cd "$(dirname "$0")" && pwd)
run=${LOGCOLLECTOR_RUN_DIR:-/tmp/logcollector}
mkdir -p "$run" && cd "$run"
redis-server "$here/redis.conf" --pidfile "$run/redis.pid" --logfile "$run/redis.log" --dir "$run"
export RABBITMQ_NODENAME=logcollector@localhost RABBITMQ_CONFIG_FILE="$here/rabbitmq.conf" \
  RABBITMQ_ENABLED_PLUGINS_FILE="$here/enabled_plugins" RABBITMQ_MNESIA_BASE="$run/mnesia" \
  RABBITMQ_LOG_BASE="$run/log" RABBITMQ_PID_FILE="$run/rabbitmq.pid" RABBITMQ_DIST_PORT=56275
/usr/lib/rabbitmq/bin/rabbitmq-server -detached
/usr/lib/rabbitmq/bin/rabbitmqctl -n logcollector@localhost wait "$run/rabbitmq.pid" --timeout 120
redis-cli -p 36937 ping
# The collector looks for user profiles in ProgramData's sibling Users folder (C:\Users on Windows);
# under Mono ProgramData is /usr/share, so that folder is /usr/Users.
mkdir -p /usr/Users
